namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// The radio's modes.
    /// </summary>
    public enum RadioModeProxy
    {
        Spread,
        Base
    }
}
