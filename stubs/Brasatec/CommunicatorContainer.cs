// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Hands out the communicator providers of the platform; a platform container sets Instance.
    /// </summary>
    public class CommunicatorContainer
    {
        public static CommunicatorContainer Instance { get; protected set; }

        public ICommunicatorProvider CreateCommunicatorProvider(ConnectionType connectionType)
        {
            return new CommunicatorProvider(connectionType);
        }
    }
}
