namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The status lights of the instrument.
    /// </summary>
    public enum StatusLightTypeProxy
    {
    }
}
