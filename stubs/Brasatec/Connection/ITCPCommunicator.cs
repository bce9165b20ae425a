// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// The controller's own internet link, lent to the receiver for its corrections.
    /// </summary>
    public interface ITCPCommunicator : IConnectionParameter
    {
    }
}
