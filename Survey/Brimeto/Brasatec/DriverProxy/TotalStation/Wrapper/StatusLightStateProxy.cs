namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The states of a status light.
    /// </summary>
    public enum StatusLightStateProxy
    {
    }
}
