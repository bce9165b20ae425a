/*
 * Adapts the driver's targets interface to BrasatecTargetsBase for a TotalStationSensor. Each
 * public method first checks the sensor's connection state, then forwards the call to the
 * IBrasatecTargetsProxy obtained at construction. Target types are translated in both directions
 * through TargetTypeMap. Every driver target handed out, whether returned directly or carried by a
 * TargetChanged event, passes through WrapTarget to become a ProxyTarget subclass. SetTarget
 * depends on that wrapping to recover the proxy object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
    internal class TotalStationTargetsSensor : BrasatecTargetsBase
    {
        /// <summary>
        /// This two-way table pairs application and driver target types. CreateTarget uses
        /// MapKeyToValue, while listing and wrapping use MapValueToKey. Pairs match by entry, not
        /// by name, so Prism320 corresponds to LEICA_Prism360_320. A new type needs an entry here
        /// and a case in WrapTarget.
        /// </summary>
        private class TargetTypeMap : MappingTable<TargetTypeMap, TargetType, TargetTypeProxy>
        {
            protected override void Fill()
            {
                Add(TargetType.Leica_360, TargetTypeProxy.LEICA_360);
                Add(TargetType.Leica_360_Mini, TargetTypeProxy.LEICA_360_MINI);
                Add(TargetType.Leica_Reflective, TargetTypeProxy.LEICA_REFLECTIVE);
                Add(TargetType.Brimeto_360, TargetTypeProxy.BRIMETO_360);
                Add(TargetType.Brimeto_360_Versavo, TargetTypeProxy.BRIMETO_360_VERSAVO);
                Add(TargetType.Leica_mini_360, TargetTypeProxy.LEICA_MINI_360);
                Add(TargetType.Leica_Mini_Round, TargetTypeProxy.LEICA_MINI_ROUND);
                Add(TargetType.Leica_Mini_Versavo_360, TargetTypeProxy.LEICA_MINI_VERSAVO_360);
                Add(TargetType.Topcon_360, TargetTypeProxy.TOPCON_360);
                Add(TargetType.Topcon_360x, TargetTypeProxy.TOPCON_360x);
                Add(TargetType.Topcon_360x_v2, TargetTypeProxy.TOPCON_360x_v2);
                Add(TargetType.Prism360, TargetTypeProxy.LEICA_Prism360);
                Add(TargetType.Prism320, TargetTypeProxy.LEICA_Prism360_320);
                Add(TargetType.Prism360X, TargetTypeProxy.LEICA_Prism360_X);
                Add(TargetType.Faro_Orion_PB, TargetTypeProxy.FARO_ORION_PB);
                Add(TargetType.Nikon_360_Faro, TargetTypeProxy.NIKON_360_FARO);
                Add(TargetType.Nikon_360_Faro_mini, TargetTypeProxy.NIKON_360_FARO_MINI);
                Add(TargetType.Sokkia_360, TargetTypeProxy.SOKKIA_360);
                Add(TargetType.Sokkia_360x, TargetTypeProxy.SOKKIA_360x);
                Add(TargetType.Brimeto_360x, TargetTypeProxy.BRIMETO_360x);
                Add(TargetType.Leica_Mini_360x, TargetTypeProxy.LEICA_MINI_360x);
                Add(TargetType.CST_Berger_360, TargetTypeProxy.CST_BERGER_360);
            }
        }

        /// <summary>
        /// This is the driver-side callback object that forwards target-change notifications to one
        /// application handler, using SensorBase for error logging.
        /// </summary>
        private class TargetChangedListener
            : ITargetChangedListenerProxy, IListenerBridge<TargetChangedEventArgs>
        {
            private SensorBase _sensorBase;
            private EventHandler<TargetChangedEventArgs> _eventHandler;

            public SensorBase SensorBase { get => _sensorBase; set => _sensorBase = value; }
            public EventHandler<TargetChangedEventArgs> EventHandler { get => _eventHandler; set => _eventHandler = value; }

            /// <summary>
            /// The driver's target is wrapped just as in GetTarget, so handlers receive the same
            /// ITarget subclasses. Nothing is wrapped when no handler is attached.
            /// </summary>
            public override void targetChanged(TargetChangedEventProxy arg0)
            {
                try
                {
                    if (EventHandler != null)
                    {
                        EventHandler(this, new TargetChangedEventArgs(WrapTarget(arg0.getTarget())));
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions from wrapping or from the handler are logged here and reported to
                    // the notifier below. They are not rethrown into the driver's callback.
                    this.SensorBase.ErrorLog("Event '%s' in thread %s: %s", exception, "TargetChanged");

                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exception);
                }
            }
        }

        /// <summary>
        /// The sensor is kept so that each call can re-check its connection state, which may change
        /// after construction.
        /// </summary>
        private readonly TotalStationSensor _sensor;
        private readonly Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IBrasatecTargetsProxy _brasatecTargetsImpl;
        /// <summary>
        /// Holds the TargetChanged subscriptions together with the driver's add and remove listener
        /// methods.
        /// </summary>
        private readonly ListenerBridgeContainer<TargetChangedEventArgs, TotalStationTargetsSensor.TargetChangedListener> _listenerBridgeContainer;

        public TotalStationTargetsSensor(TotalStationSensor sensor, IBrasatecInterfaceProxy arg2)
        {
            _sensor = sensor;
            SensorBase localSensorBase = sensor;
            // Construction fails with NotConnectedException unless the sensor is connected, so the
            // driver targets interface is only requested over a live connection.
            if (localSensorBase.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _brasatecTargetsImpl = IBrasatecTargetsProxy.getBrasatecTargets(arg2);
            // The container receives the sensor plus the driver's add and remove methods as
            // delegates. Subscribing to TargetChanged is thereby tied to registering
            // TargetChangedListener objects on the driver.
            this._listenerBridgeContainer = new ListenerBridgeContainer<TargetChangedEventArgs, TotalStationTargetsSensor.TargetChangedListener>(localSensorBase, new Action<TotalStationTargetsSensor.TargetChangedListener>(this._brasatecTargetsImpl.addTargetChangedListener), new Action<TotalStationTargetsSensor.TargetChangedListener>(this._brasatecTargetsImpl.removeTargetChangedListener));
        }

        /// <summary>
        /// Subscriptions are stored by the container rather than in a delegate field on this class.
        /// </summary>
        public override event EventHandler<TargetChangedEventArgs> TargetChanged
        {
            add { this._listenerBridgeContainer.Add(value); }

            remove { this._listenerBridgeContainer.Remove(value); }
        }

        /// <summary>
        /// The driver is queried as soon as this method runs. The conversion to TargetType is
        /// deferred until the result is enumerated. For example, a vector holding LEICA_360 and
        /// TOPCON_360x yields Leica_360 and Topcon_360x.
        /// </summary>
        public override IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            if (((SensorBase)this._sensor).ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            TargetTypeVector localTargetTypeVector = this._brasatecTargetsImpl.listSupportedTargetTypes();
            return from x in (IEnumerable<TargetTypeProxy>)localTargetTypeVector
                   select TargetTypeMap.Map.MapValueToKey(x);
        }

        /// <summary>
        /// Returns a fresh wrapper around the driver's current target on every call.
        /// </summary>
        public override ITarget GetTarget()
        {
            if (((SensorBase)this._sensor).ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            ITargetProxy iTargetProxy = this._brasatecTargetsImpl.getCurrentTarget();
            return WrapTarget(iTargetProxy);
        }

        /// <summary>
        /// The target must be a wrapper produced by this bridge, such as one from GetTarget or
        /// CreateTarget, so that its proxy object can be handed back to the driver.
        /// </summary>
        public override void SetTarget(ITarget target)
        {
            ConnectionState localConnectionState = ((SensorBase)this._sensor).ConnectionState;
            // This loop body runs at most once. When connected it either returns or throws, and
            // otherwise the break leads to NotConnectedException.
            while (true)
            {
                if (localConnectionState == ConnectionState.Connected)
                {
                    IProxyObjectHolder<ITargetProxy> local;
                    // A null target, or any ITarget that does not hold a proxy, fails this cast
                    // and is rejected with ArgumentException.
                    if (((local = target as IProxyObjectHolder<ITargetProxy>) == null))
                    {
                        throw new ArgumentException("argO is sent by applications other than TS.", "arg1");
                    }
                    _brasatecTargetsImpl.setTarget(local.ProxyObject);
                    return;
                }
                break;
            }
            throw new NotConnectedException();
        }

        /// <summary>
        /// Asks the driver for a target object of the requested type and wraps it. The result can
        /// be passed to SetTarget, which unwraps the same proxy.
        /// </summary>
        public override ITarget CreateTarget(TargetType targetType)
        {
            if (((SensorBase)this._sensor).ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The application type is converted to its paired driver type here, for example
            // Prism360X to LEICA_Prism360_X.
            TargetTypeProxy localTargetTypeProxy = TargetTypeMap.Map.MapKeyToValue(targetType);
            ITargetProxy iTargetProxy = this._brasatecTargetsImpl.getTarget(localTargetTypeProxy);
            return WrapTarget(iTargetProxy);
        }

        /// <summary>
        /// The type is read from the proxy itself rather than taken from the caller, mapped back to
        /// TargetType, and used to choose the concrete wrapper class. For example, a proxy
        /// reporting TOPCON_360x becomes a Topcon360xTarget.
        /// </summary>
        private static ITarget WrapTarget(ITargetProxy targetProxy)
        {
            TargetType targetType = TargetTypeMap.Map.MapValueToKey(targetProxy.getTargetType());
            switch (targetType)
            {
                case TargetType.Leica_360:
                    return new Leica360Target(targetProxy, targetType);
                case TargetType.Leica_360_Mini:
                    return new Leica360MiniTarget(targetProxy, targetType);
                case TargetType.Leica_Reflective:
                    return new LeicaReflectiveTarget(targetProxy, targetType);
                case TargetType.Brimeto_360:
                    return new Brimeto360Target(targetProxy, targetType);
                case TargetType.Brimeto_360_Versavo:
                    return new Brimeto360VersavoTarget(targetProxy, targetType);
                case TargetType.Leica_mini_360:
                    return new LeicaMini360Target(targetProxy, targetType);
                case TargetType.Leica_Mini_Round:
                    return new LeicaMiniRoundTarget(targetProxy, targetType);
                case TargetType.Leica_Mini_Versavo_360:
                    return new LeicaMiniVersavo360Target(targetProxy, targetType);
                case TargetType.Topcon_360:
                    return new Topcon360Target(targetProxy, targetType);
                case TargetType.Topcon_360x:
                    return new Topcon360xTarget(targetProxy, targetType);
                case TargetType.Topcon_360x_v2:
                    return new Topcon360xV2Target(targetProxy, targetType);
                case TargetType.Prism360:
                    return new Prism360Target(targetProxy, targetType);
                case TargetType.Prism320:
                    return new Prism320Target(targetProxy, targetType);
                case TargetType.Prism360X:
                    return new Prism360XTarget(targetProxy, targetType);
                case TargetType.Faro_Orion_PB:
                    return new FaroOrionPbTarget(targetProxy, targetType);
                case TargetType.Nikon_360_Faro:
                    return new Nikon360FaroTarget(targetProxy, targetType);
                case TargetType.Nikon_360_Faro_mini:
                    return new Nikon360FaroMiniTarget(targetProxy, targetType);
                case TargetType.Sokkia_360:
                    return new Sokkia360Target(targetProxy, targetType);
                case TargetType.Sokkia_360x:
                    return new Sokkia360xTarget(targetProxy, targetType);
                case TargetType.Brimeto_360x:
                    return new Brimeto360xTarget(targetProxy, targetType);
                case TargetType.Leica_Mini_360x:
                    return new LeicaMini360xTarget(targetProxy, targetType);
                case TargetType.CST_Berger_360:
                    return new CstBerger360Target(targetProxy, targetType);
                // Each of the 22 types listed in TargetTypeMap has a case above, so this branch
                // covers any other TargetType value.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

    }
}
