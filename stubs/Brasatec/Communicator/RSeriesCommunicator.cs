// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the text link to an R-series
// receiver. No radio link exists here, so the receiver's side of the handshake is played by the
// link itself: on connecting the receiver greets with its maker's name, and it answers a
// start-of-session command with its build line.
using System;
using Brimeto.Brasatec.Connection;

namespace Communicator.RSeries
{
    public class RSeriesCommunicator : IConnectionParameter
    {
        private bool cancelled;

        public RSeriesCommunicator(string instrumentId)
        {
            InstrumentId = instrumentId;
            ConnectionState = ConnectionState.Disconnected;
        }

        public event EventHandler<DragonflyDataEventArgs> DragonflyConnectionHandler;

        public string InstrumentId { get; private set; }

        public ConnectionState ConnectionState { get; private set; }

        public bool Connect()
        {
            if (cancelled)
                return false;
            ConnectionState = ConnectionState.Connected;
            Receive("BRIMETO " + InstrumentId);
            return true;
        }

        public bool CancelConnect()
        {
            cancelled = ConnectionState != ConnectionState.Connected;
            return cancelled;
        }

        public bool Disconnect()
        {
            ConnectionState = ConnectionState.Disconnected;
            return true;
        }

        public void SendString(string command)
        {
            if (ConnectionState == ConnectionState.Connected && command.StartsWith("#SV"))
                Receive("$NBUILD," + typeof(RSeriesCommunicator).Assembly.GetName().Version);
        }

        private void Receive(string rawData)
        {
            DragonflyConnectionHandler?.Invoke(this, new DragonflyDataEventArgs(rawData));
        }
    }

    public class DragonflyDataEventArgs : EventArgs
    {
        public DragonflyDataEventArgs(string rawData)
        {
            RawData = rawData;
        }

        public string RawData { get; private set; }
    }
}
