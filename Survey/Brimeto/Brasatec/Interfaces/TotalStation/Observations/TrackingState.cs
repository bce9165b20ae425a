/*
 * Names the states reported by TrackingState and TrackingStateChanged.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public enum TrackingState
    {
        Idle
    }
}
