// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// KeepRunning leaves the receiver surveying and logging after the link is dropped.
    /// </summary>
    public enum DisconnectMode
    {
        KeepRunning,
        Forced
    }
}
