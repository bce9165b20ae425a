/*
 * Parameter kinds; Deviation and Mode alias DistancePrecision and Speed and share their values.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public enum MeasurementParameterType
    {
        DirectionalPrecision,
        DistancePrecision,
        Speed,
        Deviation = DistancePrecision,
        Mode = Speed
    }
}
