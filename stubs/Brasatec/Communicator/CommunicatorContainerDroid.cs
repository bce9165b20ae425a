// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using Brimeto.Brasatec;

namespace Communicator.RSeries
{
    public class CommunicatorContainerDroid : CommunicatorContainer
    {
        public static void CreateInstance()
        {
            if (Instance == null)
                Instance = new CommunicatorContainerDroid();
        }
    }
}
