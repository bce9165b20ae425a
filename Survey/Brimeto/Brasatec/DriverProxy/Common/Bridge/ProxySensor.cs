/*
 * Connect wraps the communicator in a CommunicatorProxy and hands that to the native driver.
 * ConnectionState then moves from Connecting to Connected, or back to Disconnected on failure.
 * Support queries go through the InterfaceTypeMap to the native isSupported. GetInterface returns
 * only adapters that subclasses have placed in _interfaceDictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// A sensor served by a native driver: it connects the driver over a communicator (and is not
    /// connected unless the driver brought the link up), asks it which interfaces it has, and keeps
    /// the adapter it built for each interface.
    /// </summary>
    public abstract class ProxySensor : SensorBase
    {
        protected readonly IDriverProxy _sensorProxy;
        /// <summary>
        /// Keyed by the requested interface type and filled by subclasses. Every Disconnect clears
        /// it, so no adapter survives into a new connection.
        /// </summary>
        protected readonly Dictionary<Type, object> _interfaceDictionary = new Dictionary<Type, object>();
        private readonly InterfaceTypeMap _interfaceTypeMap;
        private CommunicatorProxy _communicator;

        protected ProxySensor(IDriverProxy sensorProxy, InterfaceTypeMap interfaceTypeMap)
        {
            _sensorProxy = sensorProxy;
            _interfaceTypeMap = interfaceTypeMap;
        }

        public string BrimetoId { get; set; }

        public void Connect(ICommunicator communicator)
        {
            // Setting the state raises ConnectionStateChanged, so listeners see Connecting before
            // the native call starts.
            ConnectionState = ConnectionState.Connecting;
            try
            {
                _communicator = new CommunicatorProxy(communicator);
                _sensorProxy.connect(_communicator);
                // The native connect can return without the link being up; checking the
                // communicator's own state turns that case into NotConnectedException.
                if (communicator.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
            }
            catch (Exception)
            {
                // Any failure, including one from the CommunicatorProxy constructor, resets the
                // state to Disconnected and rethrows the original exception.
                ConnectionState = ConnectionState.Disconnected;
                throw;
            }
            ConnectionState = ConnectionState.Connected;
        }

        public void Disconnect()
        {
            ConnectionState = ConnectionState.Disconnecting;
            // Adapters are dropped before the native disconnect, so GetInterface returns null from
            // this point on.
            _interfaceDictionary.Clear();
            _sensorProxy.disconnect();
            ConnectionState = ConnectionState.Disconnected;
        }

        public override void Connect(IList<IConnectionParameter> parameters)
        {
            // Takes the first ICommunicator among the parameters. With none, First throws
            // InvalidOperationException before the state changes.
            Connect(parameters.OfType<ICommunicator>().First());
        }

        public override void Disconnect(DisconnectMode disconnectMode)
        {
            // The mode is ignored, so every disconnect runs the same way.
            Disconnect();
        }

        public override IList<DisconnectMode> ListSupportedDisconnectModes()
        {
            return new List<DisconnectMode> { DisconnectMode.Forced };
        }

        public override bool IsSupported(InterfaceType interfaceType)
        {
            BrasatecInterfaceTypeProxy proxyType;
            // Short-circuits: a key the map does not know is unsupported without asking the native
            // driver.
            return _interfaceTypeMap.TryGetProxyType(interfaceType, out proxyType) && _sensorProxy.isSupported(proxyType);
        }

        protected bool IsSupported<T>() where T : class, IBrasatecInterface
        {
            InterfaceType interfaceType = _interfaceTypeMap.GetInterfaceType(typeof(T));
            return interfaceType != null && IsSupported(interfaceType);
        }

        public override T GetInterface<T>()
        {
            object brasatecInterface;
            // A missing adapter yields null rather than an exception, which is also the result
            // after Disconnect.
            return _interfaceDictionary.TryGetValue(typeof(T), out brasatecInterface) ? (T)brasatecInterface : null;
        }
    }
}
