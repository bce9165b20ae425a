namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The tracking modes of the native driver.
    /// </summary>
    public enum TrackingModeProxy
    {
    }
}
