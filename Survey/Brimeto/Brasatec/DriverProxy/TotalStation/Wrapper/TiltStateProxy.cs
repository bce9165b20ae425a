namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The tilt state as the native driver reports it.
    /// </summary>
    public enum TiltStateProxy
    {
        RED = 0,
        BLUE = 1,
        YELLOW = 2
    }
}
