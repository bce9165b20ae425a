/*
 * A tracking light's state; Off is 0 and so the default, On is 1.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    public enum TrackLightState
    {
        Off,
        On
    }
}
