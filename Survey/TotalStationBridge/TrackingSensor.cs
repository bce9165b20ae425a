/*
 * Wraps a proxy-level tracking interface as a managed tracking sensor. Public calls check the
 * connection, and two private mapping tables convert enum values in both directions. Two listener
 * classes turn proxy callbacks into .NET events. The constructor gets the tracking proxy from the
 * interface proxy and builds two listener containers wired to the proxy's add and remove methods.
 * When the proxy calls back, a listener converts the proxy data and invokes its stored handler,
 * logging and forwarding any exception instead of letting it return to the proxy.
 */
namespace TotalStationBridge
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.Connection;
    using Brimeto.Brasatec.DriverCommon;
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.DriverProxy.Common.Bridge;
    using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
    using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

    /// <summary>
    /// Adapts the proxy tracking interface to BrasatecTrackingBase; every call except the TrackingState
    /// getter first requires the sensor to be connected.
    /// </summary>
    internal class TrackingSensor : BrasatecTrackingBase
    {
        /// <summary>
        /// The sensor whose ConnectionState gates each public method; it is also handed to both
        /// listener containers.
        /// </summary>
        private readonly TotalStationSensor sensor;
        /// <summary>
        /// Fetched once in the constructor, so every call goes to the tracking proxy of the
        /// interface proxy given at construction.
        /// </summary>
        private readonly IBrasatecTrackingProxy tracking;
        /// <summary>
        /// Holds state-changed subscriptions; it is built with the proxy's add and remove methods
        /// for state listeners, which it uses to register listener objects with the proxy.
        /// </summary>
        private readonly ListenerBridgeContainer<TrackingStateChangedEventArgs, TrackingStateChangedListener> stateChangedListeners;
        private readonly ListenerBridgeContainer<TrackingObservationsEventArgs, TrackingObservationsListener> observationListeners;

        public TrackingSensor(TotalStationSensor sensor, IBrasatecInterfaceProxy brasatecInterface)
        {
            this.sensor = sensor;
            // The check runs before the proxy is fetched, so a sensor that is not connected gets
            // NotConnectedException and nothing else is created.
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            this.tracking = IBrasatecTrackingProxy.getBrasatecTracking(brasatecInterface);
            // Passing the proxy's add and remove methods as Action delegates lets the generic
            // container register and unregister listeners without knowing the proxy type.
            this.stateChangedListeners = new ListenerBridgeContainer<TrackingStateChangedEventArgs, TrackingStateChangedListener>(this.sensor, new Action<TrackingStateChangedListener>(this.tracking.addTrackingStateChangedListener), new Action<TrackingStateChangedListener>(this.tracking.removeTrackingStateChangedListener));
            this.observationListeners = new ListenerBridgeContainer<TrackingObservationsEventArgs, TrackingObservationsListener>(this.sensor, new Action<TrackingObservationsListener>(this.tracking.addTrackingObservationsListener), new Action<TrackingObservationsListener>(this.tracking.removeTrackingObservationsListener));
        }

        /// <summary>
        /// Unlike the methods below, these accessors do no connection check; the handler is handed
        /// to the container built for TrackingObservationsListener objects.
        /// </summary>
        public override event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations
        {
            add
            {
                this.observationListeners.Add(value);
            }
            remove
            {
                this.observationListeners.Remove(value);
            }
        }

        /// <summary>
        /// Subscriptions go to the state-change container the same way, also without a connection
        /// check.
        /// </summary>
        public override event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged
        {
            add
            {
                this.stateChangedListeners.Add(value);
            }
            remove
            {
                this.stateChangedListeners.Remove(value);
            }
        }

        /// <summary>
        /// Reads the state directly from the proxy with no connection check and maps it back with
        /// MapValueToKey, the proxy-to-managed direction.
        /// </summary>
        public override TrackingState TrackingState =>
            MappingTable<TrackingStateMap, TrackingState, TrackingStateProxy>.Map.MapValueToKey(this.tracking.getTrackingState());

        public override IEnumerable<TrackingMode> ListSupportedTrackingModes()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The connection is checked only when this method is called.
            TrackingModeVector modes = this.tracking.listSupportedTrackingModes();
            // Enumerable.Select is lazy, so each proxy mode is mapped to a TrackingMode only when
            // the caller enumerates the result, after this method has returned.
            return Enumerable.Select<Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TrackingModeProxy, TrackingMode>((IEnumerable<Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TrackingModeProxy>) modes, mode => MappingTable<TrackingModeMap, TrackingMode, TrackingModeProxy>.Map.MapValueToKey(mode));
        }

        public override bool IsTargetSupported(ITarget target)
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // Only targets that carry a proxy object can be passed down. A null target, or one
            // that does not implement IProxyObjectHolder<ITargetProxy>, fails the as-cast and gets
            // ArgumentException.
            IProxyObjectHolder<ITargetProxy> holder = target as IProxyObjectHolder<ITargetProxy>;
            if (holder == null)
            {
                throw new ArgumentException("Target is not a proxy object (target must be ITarget.NET?)", "target");
            }
            return this.tracking.isTargetSupported(holder.ProxyObject);
        }

        public override bool IsTargetSupported(ITarget target, TrackingMode speed)
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            IProxyObjectHolder<ITargetProxy> holder = target as IProxyObjectHolder<ITargetProxy>;
            if (holder == null)
            {
                throw new ArgumentException("Target is not a proxy object (target must be ITarget.NET?)", "target");
            }
            // The speed is converted with MapKeyToValue, the managed-to-proxy direction of
            // TrackingModeMap.
            return this.tracking.isTargetSupported(holder.ProxyObject, MappingTable<TrackingModeMap, TrackingMode, TrackingModeProxy>.Map.MapKeyToValue(speed));
        }

        public override void StartTracking()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            this.tracking.startTracking();
        }

        public override void StartTracking(TrackingMode speed)
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // Uses the same managed-to-proxy mode conversion as IsTargetSupported.
            this.tracking.startTracking(MappingTable<TrackingModeMap, TrackingMode, TrackingModeProxy>.Map.MapKeyToValue(speed));
        }

        public override void StopTracking()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            this.tracking.stopTracking();
        }

        /// <summary>
        /// Three pairs. Each pair casts one FlagSource.c result to both enum types, so a managed
        /// mode and its proxy mode share the same underlying value.
        /// </summary>
        private class TrackingModeMap : MappingTable<TrackingSensor.TrackingModeMap, TrackingMode, TrackingModeProxy>
        {
            protected override void Fill()
            {
                base.Add((TrackingMode) FlagSource.c(0), (TrackingModeProxy) FlagSource.c(0));
                base.Add((TrackingMode) FlagSource.c(28), (TrackingModeProxy) FlagSource.c(28));
                base.Add((TrackingMode) FlagSource.c(1), (TrackingModeProxy) FlagSource.c(1));
            }
        }

        /// <summary>
        /// Four pairs built the same way. The table serves both the TrackingState getter and the
        /// state-changed listener.
        /// </summary>
        private class TrackingStateMap : MappingTable<TrackingSensor.TrackingStateMap, TrackingState, TrackingStateProxy>
        {
            protected override void Fill()
            {
                base.Add((TrackingState) FlagSource.c(23), (TrackingStateProxy) FlagSource.c(23));
                base.Add((TrackingState) FlagSource.c(0), (TrackingStateProxy) FlagSource.c(0));
                base.Add((TrackingState) FlagSource.c(1), (TrackingStateProxy) FlagSource.c(1));
                base.Add((TrackingState) FlagSource.c(28), (TrackingStateProxy) FlagSource.c(28));
            }
        }

        /// <summary>
        /// The proxy calls trackingStateChanged on this object. SensorBase and EventHandler are
        /// assigned outside this class.
        /// </summary>
        private class TrackingStateChangedListener : ITrackingStateChangedListenerProxy, IListenerBridge<TrackingStateChangedEventArgs>
        {
            public SensorBase SensorBase { get; set; }

            public EventHandler<TrackingStateChangedEventArgs> EventHandler { get; set; }

            public override void trackingStateChanged(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TrackingStateChangedEventProxy arg0)
            {
                try
                {
                    // Without a handler, the callback does nothing.
                    if (this.EventHandler != null)
                    {
                        this.EventHandler(this, new TrackingStateChangedEventArgs(MappingTable<TrackingSensor.TrackingStateMap, TrackingState, TrackingStateProxy>.Map.MapValueToKey(arg0.getTrackingState())));
                    }
                }
                catch (Exception exception)
                {
                    // The exception is logged and then passed to EventHandlerExceptionNotifier
                    // rather than rethrown, so it never reaches the proxy's calling code.
                    this.SensorBase.ErrorLog("OnTrackingStateChanged", exception, "Error in eventhandler code. Exception will be forwarded", new object[0]);
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exception);
                }
            }
        }

        /// <summary>
        /// The proxy calls observationTracked on this object. It reports failed observations
        /// through the event arguments instead of throwing.
        /// </summary>
        private class TrackingObservationsListener : ITrackingObservationsListenerProxy, IListenerBridge<TrackingObservationsEventArgs>
        {
            public SensorBase SensorBase { get; set; }

            public EventHandler<TrackingObservationsEventArgs> EventHandler { get; set; }

            public override void observationTracked(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TrackingObservationsEventProxy arg0)
            {
                // The conversion runs in its own try, so a failed read only clears valid and does
                // not trigger the handler-error logging below.
                IObservationContainer observations = null;
                bool valid = true;
                try
                {
                    observations = BrasatecMeasurement.ToObservationContainer(arg0.getObservationContainer());
                }
                catch (Exception)
                {
                    // The exception object is discarded. The error details sent to subscribers
                    // come from arg0.getException() instead.
                    valid = false;
                }
                try
                {
                    // Without a handler, the method returns here, after the conversion above has
                    // already run.
                    if (this.EventHandler == null)
                    {
                        return;
                    }
                    if (valid)
                    {
                        // On success, the event carries the converted observations and a null
                        // exception.
                        this.EventHandler(this, new TrackingObservationsEventArgs(observations, null));
                        return;
                    }
                    // Invalid path: the container is read again through the NoThrow getter. For
                    // example, if getObservationContainer threw, valid is false, and the handler
                    // gets these observations plus an InvalidTrackingObservationsException.
                    observations = BrasatecMeasurement.ToObservationContainer(arg0.getObservationContainerNoThrow());
                    Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.InvalidTrackingObservationsExceptionProxy errorProxy = arg0.getException();
                    // The three flags read from the proxy exception (tilt out of range, wrong
                    // target distance, target lost on measurement) are copied into the managed
                    // exception.
                    InvalidTrackingObservationsException invalidObservations = new InvalidTrackingObservationsException(observations, errorProxy.isTiltOutOfRange(), errorProxy.isWrongTargetDistance(), errorProxy.isTargetLostOnMeasurement());
                    this.EventHandler(this, new TrackingObservationsEventArgs(observations, invalidObservations));
                }
                catch (Exception exception)
                {
                    // Failures in the NoThrow conversion land here too, because they sit inside
                    // this try. They are logged and forwarded like handler errors.
                    this.SensorBase.ErrorLog(StringTable.a(32897), exception, StringTable.a(33141), new object[0]);
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exception);
                }
            }
        }
    }
}
