namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The tracking states of the native driver.
    /// </summary>
    public enum TrackingStateProxy
    {
    }
}
