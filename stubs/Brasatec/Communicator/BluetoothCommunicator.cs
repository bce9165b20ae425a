// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the serial Bluetooth link to a total
// station. The instrument is simulated inside its native driver (stubs/BrasatecNative), which
// talks to no device, so the link only connects to the instrument that it names and carries
// nothing.
using System;
using Brimeto.Brasatec.Connection;

namespace Communicator.Bluetooth
{
    public class BluetoothCommunicator : ICommunicator, IConnectionParameter
    {
        private bool cancelled;

        public BluetoothCommunicator(string instrumentId)
        {
            InstrumentId = instrumentId;
            ConnectionState = ConnectionState.Disconnected;
        }

        public EventHandler<ByteReceivedArgs> ByteReceived { get; set; }

        public EventHandler<MessageReceivedArgs> MessageReceived { get; set; }

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        public string InstrumentId { get; private set; }

        public ConnectionState ConnectionState { get; private set; }

        public bool Connect()
        {
            if (!cancelled)
                SetState(ConnectionState.Connected);
            return !cancelled;
        }

        public bool CancelConnect()
        {
            cancelled = ConnectionState != ConnectionState.Connected;
            return cancelled;
        }

        public bool Disconnect()
        {
            SetState(ConnectionState.Disconnected);
            return true;
        }

        public void PushMessage(byte[] message)
        {
        }

        private void SetState(ConnectionState state)
        {
            ConnectionState = state;
            ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(this, state));
        }
    }
}
