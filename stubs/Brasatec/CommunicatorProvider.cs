// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;
using Brimeto.Brasatec.Connection;
using Communicator.Bluetooth;
using Communicator.RSeries;

namespace Brimeto.Brasatec
{
    internal class CommunicatorProvider : ICommunicatorProvider
    {
        private readonly ConnectionType connectionType;
        private IConnectionParameter tcpCommunicator;
        private BluetoothCommunicator bluetoothCommunicator;

        public CommunicatorProvider(ConnectionType connectionType)
        {
            this.connectionType = connectionType;
        }

        public EventHandler CommunicatorReady { get; set; }

        public RSeriesCommunicator CurrentCommunicator { get; private set; }

        public IConnectionParameter Communicator
        {
            get
            {
                if (connectionType == ConnectionType.Tcp)
                    return tcpCommunicator ?? (tcpCommunicator = new TcpCommunicator());
                if (connectionType == ConnectionType.Bluetooth)
                    return bluetoothCommunicator;
                return CurrentCommunicator;
            }
        }

        public void IntializeCommunicator(string instrumentId)
        {
            if (connectionType == ConnectionType.Bluetooth)
                bluetoothCommunicator = new BluetoothCommunicator(instrumentId);
            else
                CurrentCommunicator = new RSeriesCommunicator(instrumentId);
            CommunicatorReady?.Invoke(this, EventArgs.Empty);
        }

        private class TcpCommunicator : ITCPCommunicator
        {
        }
    }
}
