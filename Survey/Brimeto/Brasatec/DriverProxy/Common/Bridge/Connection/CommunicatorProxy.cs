using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection
{
    /// <summary>
    /// Lends a managed communicator to the native driver: the driver connects, disconnects and
    /// sends through it, and receives what it receives.
    /// </summary>
    public class CommunicatorProxy : ICommunicatorProxy
    {
        private readonly ICommunicator communicator;

        public CommunicatorProxy(ICommunicator communicator)
        {
            this.communicator = communicator;
            communicator.MessageReceived += (sender, args) => messageReceived(args.Message, args.Length);
        }

        public override bool connect()
        {
            return communicator.Connect();
        }

        public override bool disconnect()
        {
            return communicator.Disconnect();
        }

        public override void pushMessage(byte[] message)
        {
            communicator.PushMessage(message);
        }
    }
}
