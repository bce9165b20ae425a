namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public enum MeasurementType
    {
        Hz_VA_Distance,
        Planar,
        ThreeDimensional,
        Store
    }
}
