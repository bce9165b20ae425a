namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// What a total-station measurement takes.
    /// </summary>
    public class OpticalMeasureParam
    {
        public MeasurementType MeasurementType { get; set; }
    }
}
