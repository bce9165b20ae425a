namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Whether a stream of values from the instrument runs.
    /// </summary>
    public enum StreamingStateProxy
    {
        Undefined,
        Starting,
        Streaming,
        Stopping,
        Stopped
    }
}
