/*
 * Names the measurement kinds; parameter support is listed per kind.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public enum MeasurementType
    {
        Planar,
        ThreeDimensional
    }
}
