// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;

namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// A link that carries an instrument's messages.
    /// </summary>
    public interface ICommunicator
    {
        EventHandler<ByteReceivedArgs> ByteReceived { get; set; }

        EventHandler<MessageReceivedArgs> MessageReceived { get; set; }

        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        ConnectionState ConnectionState { get; }

        bool Connect();

        bool CancelConnect();

        bool Disconnect();

        void PushMessage(byte[] message);
    }
}
