namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// State of a stream of values that an instrument sends on its own.
    /// </summary>
    public enum StreamingState
    {
        Undefined,
        Starting,
        Streaming,
        Stopping,
        Stopped
    }
}
