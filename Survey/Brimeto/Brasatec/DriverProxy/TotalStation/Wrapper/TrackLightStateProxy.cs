namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Whether the track light is on.
    /// </summary>
    public enum TrackLightStateProxy
    {
        Off = 0,
        On = 1
    }
}
