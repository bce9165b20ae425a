/*
 * Exposes a turn-to servo interface over a servo proxy obtained from the interface proxy,
 * translating between this layer's parameter, feature and state enums and the proxy's enums
 * through three mapping tables. Callers create parameter and feature objects through the factory
 * methods, which wrap proxies handed out by the servo, and then pass them back to TurnTo, which
 * unwraps them through IProxyObjectHolder. State changes flow from the proxy into
 * StateChangedListener instances managed by a listener container and out through the
 * TurnToStateChanged event. Most operations first require the sensor's connection state to be 0.
 */
using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Connection;

namespace TotalStationBridge
{

    internal class ServoController : BrasatecServoBase
    {

        private readonly TotalStationSensor sensor;

        private readonly IBrasatecServoProxy servoProxy;

        /// <summary>
        /// Holds the settings proxy built by the most recent TurnTo(TurnToSettings) call until the
        /// next such call replaces it.
        /// </summary>
        private TurnToSettingsProxy turnToSettingsProxy;

        /// <summary>
        /// Built with the proxy's add and remove listener methods, so subscribing to
        /// TurnToStateChanged goes through this container rather than straight to the proxy.
        /// </summary>
        private readonly ListenerBridgeContainer<TurnToStateChangedEventArgs, StateChangedListener> listeners;

        public ServoController(TotalStationSensor _sensorBase, IBrasatecInterfaceProxy brasatecInterfaceProxy)
        {

            this.sensor = _sensorBase;

            // Any connection state other than 0 stops construction with NotConnectedException
            // before the servo proxy is requested.
            if (this.sensor.ConnectionState != 0)
                throw new Brimeto.Brasatec.NotConnectedException();

            this.servoProxy = IBrasatecServoProxy.getBrasatecServo(brasatecInterfaceProxy);

            this.listeners = new ListenerBridgeContainer<TurnToStateChangedEventArgs, StateChangedListener>(this.sensor, new Action<StateChangedListener>(this.servoProxy.addTurnToStateChangedListener), new Action<StateChangedListener>(this.servoProxy.removeTurnToStateChangedListener));
        }

        public override event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged
        {
            add
            {
                this.listeners.Add(value);
            }
            remove
            {
                this.listeners.Remove(value);
            }
        }

        public override TurnToState TurnToState
        {
            get
            {
                // Reads the state from the proxy on each access. Unlike the methods below, it does
                // not check the connection state first.
                return MappingTable<StateMap, TurnToState, TurnToStateProxy>.Map.MapValueToKey(this.servoProxy.getTurnToState());
            }
        }

        public override System.Collections.Generic.IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes()
        {
            if (this.sensor.ConnectionState != 0)
                throw new Brimeto.Brasatec.NotConnectedException();

            // The supported parameters are fetched from the proxy now, but Select is lazy, so each
            // proxy type is mapped to a TurnToParameterType only as the caller enumerates the
            // result.
            return System.Linq.Enumerable.Select(this.servoProxy.listSupportedTurnToParameters(), delegate (ITurnToParameterProxy p)
            {
                return MappingTable<ParameterTypeMap, TurnToParameterType, TurnToParameterTypeProxy>.Map.MapValueToKey(p.getTurnToParameterType());
            });
        }

        public override System.Collections.Generic.IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType)
        {
            if (this.sensor.ConnectionState != 0)
                throw new Brimeto.Brasatec.NotConnectedException();

            // The requested type is mapped to the proxy enum before the call, and the returned
            // proxy types are mapped back lazily during enumeration.
            return System.Linq.Enumerable.Select(this.servoProxy.listSupportedTurnToFeatureTypes(MappingTable<ParameterTypeMap, TurnToParameterType, TurnToParameterTypeProxy>.Map.MapKeyToValue(turnToParameterType)), (Func<TurnToFeatureTypeProxy, TurnToFeatureType>)(t => MappingTable<FeatureTypeMap, TurnToFeatureType, TurnToFeatureTypeProxy>.Map.MapValueToKey(t)));
        }

        public override ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType)
        {
            Brimeto.Brasatec.Connection.ConnectionState state = this.sensor.ConnectionState;
            if (state != 0)
                throw new Brimeto.Brasatec.NotConnectedException();
            // The parameter proxy is fetched through the mapped type before the switch picks the
            // wrapper: 0 gives AngleParameter, and 1 and 2 give the two adapter classes.
            ITurnToParameterProxy parameterProxy = this.servoProxy.getTurnToParameter(MappingTable<ParameterTypeMap, TurnToParameterType, TurnToParameterTypeProxy>.Map.MapKeyToValue(turnToParameterType));
            switch (turnToParameterType)
            {
                case 0:
                    return new AngleParameter(parameterProxy);
                case (TurnToParameterType)1:
                    return new TurnToParameterHorizontalAngleAdapter(parameterProxy);
                case (TurnToParameterType)2:
                    return new TurnToParameterVerticalAngleAdapter(parameterProxy);
                default:
                    throw new ArgumentOutOfRangeException(StringTable.a(34458));
            }
        }

        public override ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType)
        {
            Brimeto.Brasatec.Connection.ConnectionState state = this.sensor.ConnectionState;
            if (state != 0)
                throw new Brimeto.Brasatec.NotConnectedException();
            // As with parameters, the feature proxy is fetched first. Then 0 wraps it as
            // SpeedFeature, 1 as DualSpeedFeature and 2 as ServoFocusFeature, each of which reads
            // from the proxy in its constructor.
            ITurnToFeatureProxy featureProxy = this.servoProxy.getTurnToFeature(MappingTable<FeatureTypeMap, TurnToFeatureType, TurnToFeatureTypeProxy>.Map.MapKeyToValue(turnToFeatureType));
            switch (turnToFeatureType)
            {
                case 0:
                    return new SpeedFeature(featureProxy);
                case (TurnToFeatureType)1:
                    return new DualSpeedFeature(featureProxy);
                case (TurnToFeatureType)2:
                    return new ServoFocusFeature(featureProxy);
                default:
                    throw new ArgumentOutOfRangeException(StringTable.a(34678));
            }
        }

        public override void TurnTo(ITurnToParameter parameter)
        {
            Brimeto.Brasatec.Connection.ConnectionState state = this.sensor.ConnectionState;
            if (state != 0)
                throw new Brimeto.Brasatec.NotConnectedException();
            // The servo proxy needs the wrapped proxy object, so a parameter that does not
            // implement IProxyObjectHolder is rejected with ArgumentException.
            IProxyObjectHolder<ITurnToParameterProxy> parameterHolder = parameter as IProxyObjectHolder<ITurnToParameterProxy>;
            if (parameterHolder == null)
                throw new ArgumentException(StringTable.a(34628), StringTable.a(34530));
            this.servoProxy.turnTo(parameterHolder.ProxyObject);
        }

        public override void TurnTo(TurnToSettings turnToSettings)
        {
            Brimeto.Brasatec.Connection.ConnectionState state = this.sensor.ConnectionState;
            if (state != 0)
                throw new Brimeto.Brasatec.NotConnectedException();
            IProxyObjectHolder<ITurnToParameterProxy> parameterHolder = turnToSettings.Parameter as IProxyObjectHolder<ITurnToParameterProxy>;
            if (parameterHolder == null)
                throw new ArgumentException(StringTable.a(34628), StringTable.a(34596));
            // Every feature must also hold a proxy. The first one that does not aborts with
            // ArgumentException before anything is sent, and an empty Features sequence produces
            // an empty vector.
            TurnToFeatureVector features = new TurnToFeatureVector();
            using (System.Collections.Generic.IEnumerator<ITurnToFeature> enumerator = turnToSettings.Features.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    IProxyObjectHolder<ITurnToFeatureProxy> featureHolder = enumerator.Current as IProxyObjectHolder<ITurnToFeatureProxy>;
                    if (featureHolder == null)
                        throw new ArgumentException(StringTable.a(34615), StringTable.a(34596));
                    features.Add(featureHolder.ProxyObject);
                }
            }
            // Stored in a field before turnTo, so the settings proxy stays referenced by the
            // controller after the call returns.
            this.turnToSettingsProxy = new TurnToSettingsProxy(parameterHolder.ProxyObject, features);
            this.servoProxy.turnTo(this.turnToSettingsProxy);
        }

        public override void CancelTurnTo()
        {
            if (this.sensor.ConnectionState != 0)
                throw new Brimeto.Brasatec.NotConnectedException();
            this.servoProxy.cancelTurnTo();
        }

        /// <summary>
        /// Each Fill pairs an enum value with the proxy enum value built from the same FlagSource.c
        /// call. Only the listed entries exist in each table.
        /// </summary>
        private class ParameterTypeMap : MappingTable<ParameterTypeMap, TurnToParameterType, TurnToParameterTypeProxy>
        {
            protected override void Fill()
            {
                base.Add((TurnToParameterType)FlagSource.c(0), (TurnToParameterTypeProxy)FlagSource.c(0));
                base.Add((TurnToParameterType)FlagSource.c(1), (TurnToParameterTypeProxy)FlagSource.c(1));
                base.Add((TurnToParameterType)FlagSource.c(28), (TurnToParameterTypeProxy)FlagSource.c(28));
            }
        }

        private class FeatureTypeMap : MappingTable<FeatureTypeMap, TurnToFeatureType, TurnToFeatureTypeProxy>
        {
            protected override void Fill()
            {
                base.Add((TurnToFeatureType)FlagSource.c(1), (TurnToFeatureTypeProxy)FlagSource.c(1));
                base.Add((TurnToFeatureType)FlagSource.c(28), (TurnToFeatureTypeProxy)FlagSource.c(28));
                base.Add((TurnToFeatureType)FlagSource.c(0), (TurnToFeatureTypeProxy)FlagSource.c(0));
            }
        }

        private class StateMap : MappingTable<StateMap, TurnToState, TurnToStateProxy>
        {
            protected override void Fill()
            {
                base.Add((TurnToState)FlagSource.c(1), (TurnToStateProxy)FlagSource.c(1));
                base.Add((TurnToState)FlagSource.c(0), (TurnToStateProxy)FlagSource.c(0));
            }
        }

        /// <summary>
        /// Proxy-side listener that turns each proxy state-change event into a
        /// TurnToStateChangedEventArgs, mapping the state through StateMap. SensorBase and
        /// EventHandler have public setters and are not set in this class. The handler is raised
        /// with the listener itself as sender, not the controller.
        /// </summary>
        private class StateChangedListener : ITurnToStateChangedListenerProxy, IListenerBridge<TurnToStateChangedEventArgs>
        {
            private SensorBase sensorBase;
            private EventHandler<TurnToStateChangedEventArgs> eventHandler;

            public SensorBase SensorBase
            {
                get {
                    return this.sensorBase;
                }
                set {
                    this.sensorBase = value;
                }
            }
            public EventHandler<TurnToStateChangedEventArgs> EventHandler
            {
                get {
                    return this.eventHandler;
                }
                set {
                    this.eventHandler = value;
                }
            }
            public override void turnToStateChanged(TurnToStateChangedEventProxy turnToStateChangedEvent)
            {
                try
                {
                    if (this.EventHandler != null)
                        this.EventHandler((object)this, new TurnToStateChangedEventArgs(MappingTable<StateMap, TurnToState, TurnToStateProxy>.Map.MapValueToKey(turnToStateChangedEvent.getTurnToState())));
                }
                catch (Exception ex)
                {
                    // Any exception from the state mapping or the subscribed handler is logged
                    // through SensorBase and reported to the shared exception notifier instead of
                    // propagating out of this method.
                    this.SensorBase.ErrorLog(StringTable.a(34582), ex, StringTable.a(34812), Array.Empty<object>());
                    Brimeto.Brasatec.EventHandlerExceptionNotifier.Instance.OnExceptionOccured((object)this, ex);
                }
            }
        }
    }
}
