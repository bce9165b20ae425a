/*
 * Measurement modes; Fast equals Tracking, so both names yield one value.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public enum MeasurementMode
    {
        Standard,
        Tracking,
        Fast = Tracking
    }
}
