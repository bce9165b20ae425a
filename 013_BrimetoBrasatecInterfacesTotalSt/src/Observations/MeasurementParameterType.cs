namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public enum MeasurementParameterType
    {
        DirectionalPrecision,
        DistancePrecision,
        Deviation,
        Mode,
        Speed
    }
}
