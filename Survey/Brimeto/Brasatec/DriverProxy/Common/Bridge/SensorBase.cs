using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;
using Brimeto.Ems.Cross;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// A sensor with its connection state; the interfaces it hands out refuse to work unless it is
    /// connected.
    /// </summary>
    public abstract class SensorBase : ISensor
    {
        private ConnectionState connectionState = ConnectionState.Disconnected;

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        public ConnectionState ConnectionState
        {
            get { return connectionState; }
            protected set
            {
                connectionState = value;
                ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(this, value));
            }
        }

        public abstract bool IsSupported(InterfaceType interfaceType);

        public abstract T GetInterface<T>() where T : class, IBrasatecInterface;

        public abstract void Connect(IList<IConnectionParameter> parameters);

        public abstract void Disconnect(DisconnectMode disconnectMode);

        public abstract IList<DisconnectMode> ListSupportedDisconnectModes();

        /// <summary>
        /// Logs an exception that an event handler threw, so that it does not reach the native thread.
        /// </summary>
        public void ErrorLog(string source, Exception exception, string message = null, params object[] args)
        {
            this.Logger().ErrorException(message == null ? source : source + ": " + string.Format(message, args), exception);
        }
    }
}
