namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// The modes the instrument can start in, as the native driver names them.
    /// </summary>
    public enum StartupModeProxy
    {

    }
}
