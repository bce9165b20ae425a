// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connected is the zero value: the drivers test a sensor's state against 0.
    /// </summary>
    public enum ConnectionState
    {
        Connected,
        CONNECTED = Connected,
        Connecting,
        Disconnecting,
        Disconnected,
        Timeout
    }
}
