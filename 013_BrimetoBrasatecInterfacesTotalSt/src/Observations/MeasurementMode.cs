namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public enum MeasurementMode
    {
        Standard,
        Fast,
        Tracking
    }
}
