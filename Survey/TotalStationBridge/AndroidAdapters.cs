/*
 * Adapts a proxy-based total station measurement interface to the managed measurement API on
 * Android. BrasatecMeasurement checks that the sensor is connected before each operation,
 * translates managed enums to proxy enums through the nested mapping tables, forwards the call to
 * the measurement proxy, and converts the results back into managed parameter types, observations
 * and state-change events. Parameters returned by CreateMeasurementParameter wrap the proxy object
 * they came from, and Measure unwraps that proxy again. Parameters therefore have to be created
 * that way before they are passed to Measure. The parameter property setters write to both the
 * managed base and the proxy, which keeps the two in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Connection = Brimeto.Brasatec.Connection;

namespace TotalStationBridge
{
    /// <summary>
    /// BRASATECMeasurement implementation for Android
    /// </summary>
    internal class BrasatecMeasurement : BrasatecMeasurementBase
    {
        #region Fields

        /// <summary>
        /// Sensor context checked for its connection state by every operation, and also handed to
        /// the listener container.
        /// </summary>
        private readonly TotalStationSensor _sensor;
        private readonly IBrasatecMeasurementProxy _brasatecMeasurement;
        /// <summary>
        /// Settings proxy built by the most recent Measure call; each call replaces it.
        /// </summary>
        private MeasurementSettingsProxy _measurementSettings;

        /// <summary>
        /// Built with the sensor and the proxy's add and remove listener methods, so it can
        /// register and unregister StateChangedListener objects for managed handlers.
        /// </summary>
        private readonly ListenerBridgeContainer<MeasurementStateChangedEventArgs, StateChangedListener>
            _measurementStateChangedListenerBridges;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sensor">Sensor context</param>
        /// <param name="brasatecProxy">BRASATEC interface proxy</param>
        public BrasatecMeasurement(TotalStationSensor sensor, IBrasatecInterfaceProxy brasatecProxy)
        {
            _sensor = sensor;
            // The field is assigned before the check, but a disconnected sensor throws
            // NotConnectedException before any proxy or listener container exists.
            if (_sensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // Obtains the measurement-specific interface from the general interface proxy.
            _brasatecMeasurement = IBrasatecMeasurementProxy.getBrasatecMeasurement(brasatecProxy);
            // The proxy's add and remove methods are passed as delegates, so registration happens
            // only when handlers are added to or removed from the event.
            _measurementStateChangedListenerBridges =
                new ListenerBridgeContainer<MeasurementStateChangedEventArgs, StateChangedListener>(
                    sensor, _brasatecMeasurement.addMeasurementStateChangedListener,
                    _brasatecMeasurement.removeMeasurementStateChangedListener);
        }
        #endregion


        #region Methods

        /// <value>
        ///   See <see cref="IBrasatecMeasurement.MeasurementStateChanged"/> 
        /// </value>
        public override event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged
        {
            // Subscribing does not check the connection; the container handles registration with
            // the proxy.
            add { _measurementStateChangedListenerBridges.Add(value); }
            remove { _measurementStateChangedListenerBridges.Remove(value); }
        }

        /// <summary>
        /// Returns a collection of the supported measurement types 
        /// </summary>
        /// <returns>List of available measurement types</returns>
        public override IEnumerable<MeasurementType> ListSupportedMeasurementTypes()
        {
            // Same guard as every other operation here: anything but Connected throws
            // NotConnectedException before the proxy is touched.
            if (_sensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            MeasurementTypeVector sup = _brasatecMeasurement.listSupportedMeasurementTypes();
            // Select is lazy, so the mapping from proxy values back to managed types, and any
            // failure from it, happens only when the caller enumerates the result.
            return sup.Select(p => MeasurementTypeMapping.Map.MapValueToKey(p));
        }

        /// <summary>
        ///  Returns a collection of supported measurement parameters for a measurement type
        /// </summary>
        /// <param name="measurementType">The measurement type for which to list the available measurement parameter types for</param>
        /// <returns>List of available ParameterTypes</returns>
        public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType)
        {
            if (_sensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // The managed measurement type is translated to its proxy value before the device is
            // queried.
            IMeasurementParameterVector paramList =
                _brasatecMeasurement.listSupportedMeasurementParameters(
                    MeasurementTypeMapping.Map.MapKeyToValue(measurementType));
            // Each parameter proxy is asked for its own type, which is mapped back to the managed
            // enum; this is lazy in the same way as ListSupportedMeasurementTypes.
            return paramList.Select(p => ParameterTypeMapping.Map.MapValueToKey(p.getMeasurementParameterType()));
        }

        /// <summary>
        /// Creates the measurement parameter of the given type.
        /// </summary>
        /// <param name="measurementParameterType">Measurement parameter to create</param>
        /// <returns>IMeasurementParameter object</returns>
        public override IMeasurementParameter CreateMeasurementParameter(
            MeasurementParameterType measurementParameterType)
        {
            if (_sensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // The proxy parameter is fetched first for the mapped type and then wrapped; Deviation
            // and Mode are the only types with wrappers, and also the only two entries in
            // ParameterTypeMapping.
            IMeasurementParameterProxy paramProxy = _brasatecMeasurement.getMeasurementParameter(
                ParameterTypeMapping.Map.MapKeyToValue(measurementParameterType));
            if (measurementParameterType == MeasurementParameterType.Deviation)
            {
                return new DistancePrecisionParameter(paramProxy);
            }
            if (measurementParameterType == MeasurementParameterType.Mode)
            {
                return new SpeedParameter(paramProxy);
            }

            // Reached only for values other than Deviation and Mode, after the proxy lookup above
            // has already run.
            throw new ArgumentOutOfRangeException("unexpected measurement parameter type");
        }

        /// <summary>
        /// Performs a measurement with the given settings
        /// </summary>
        /// <param name="measurementSettings">Measurements settings</param>
        /// <returns>Observation container</returns>        
        public override IObservationContainer Measure(MeasurementSettings measurementSettings)
        {
            if (_sensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            IEnumerable<IMeasurementParameter> measureParams = measurementSettings.MeasurementParameters;
            IMeasurementParameterVector measureParamsProxy = new IMeasurementParameterVector();
            // Each parameter is unwrapped into the proxy vector; a failure partway leaves the
            // vector unused, and nothing is sent to the device.
            foreach (IMeasurementParameter param in measureParams)
            {
                // Only parameters that implement IProxyObjectHolder can be sent, such as the
                // DistancePrecisionParameter and SpeedParameter objects from
                // CreateMeasurementParameter; any other implementation throws ArgumentException.
                var holder = param as IProxyObjectHolder<IMeasurementParameterProxy>;
                if (holder == null)
                {
                    throw new ArgumentException(@"MeasurementParameter is not of the correct proxy type", "param");
                }
                // The proxy object itself is sent, not the managed values; the property setters
                // have already pushed those values into it.
                measureParamsProxy.Add(holder.ProxyObject);
            }
            // Combines the mapped measurement type with the unwrapped parameters and keeps the
            // result in the field before measuring.
            _measurementSettings = new MeasurementSettingsProxy(
                MeasurementTypeMapping.Map.MapKeyToValue(measurementSettings.MeasurementType),
                measureParamsProxy);
            // The proxy's result container is converted into managed observations before it is
            // returned.
            return ToObservationContainer(_brasatecMeasurement.measure(_measurementSettings));
        }

        /// <summary>
        /// Convert an TSObservationContainerProxy to an ObservationContainer
        /// </summary>
        /// <param name="tsObservationContainerProxy">TSObservationContainerProxy to convert</param>
        /// <returns>Resulting ObservationContainer</returns>
        internal static IObservationContainer ToObservationContainer(
            TSObservationContainerProxy tsObservationContainerProxy)
        {
            // ToList converts every observation right away, so the container holds managed objects
            // and not a lazy query over the proxy; one unconvertible observation makes the whole
            // conversion throw.
            return new ObservationContainer(tsObservationContainerProxy.getObservations().
                Select(ConvertObservation).ToList());
        }

        /// <summary>
        /// Convert an ITSObservationProxy to an IObservation
        /// </summary>
        /// <param name="observationProxy">ITSObservationProxy to convert</param>
        /// <returns>Resulting IObservation</returns>
        private static IObservation ConvertObservation(ITSObservationProxy observationProxy)
        {
            // Each case downcasts through a static accessor on ITSObservationProxy and copies the
            // values it needs into a new managed observation.
            TSObservationTypeProxy observationType = observationProxy.getObservationType();
            switch (observationType)
            {
                case TSObservationTypeProxy.Angle:
                    // The horizontal angle and then the vertical angle of the proxy become the two
                    // SphericalAngles arguments, in that order.
                    SphericalAnglesProxy angles = ITSObservationProxy.getAngleObservation(observationProxy).getAngles();
                    return new AngleObservation(new SphericalAngles(angles.getHorizontalAngle(), angles.getVerticalAngle()));
                case TSObservationTypeProxy.AnglePrecision:
                    IAnglePrecisionObservationProxy anglePrecisionObservation = ITSObservationProxy.getAnglePrecisionObservation(observationProxy);
                    // Horizontal precision first and vertical precision second, matching the
                    // accessor order.
                    return new AnglePrecisionObservation(anglePrecisionObservation.getHorizontalAnglePrecision(),
                        anglePrecisionObservation.getVerticalAnglePrecision());
                case TSObservationTypeProxy.AngleAccuracy:
                    IAngleAccuracyObservationProxy angleAccuracyObservation = ITSObservationProxy.getAngleAccuracyObservation(observationProxy);
                    return new AngleAccuracyObservation(angleAccuracyObservation.getHorizontalAngleAccuracy(),
                        angleAccuracyObservation.getVerticalAngleAccuracy());
                case TSObservationTypeProxy.DistanceAccuracy:
                    // Distance-based observations carry only the slope-distance value from the
                    // proxy.
                    return new DistanceAccuracyObservation(ITSObservationProxy.getDistanceAccuracyObservation(observationProxy).getSlopeDistanceAccuracy());
                case TSObservationTypeProxy.Distance:
                    return new DistanceObservation(ITSObservationProxy.getDistanceObservation(observationProxy).getSlopeDistance());
                case TSObservationTypeProxy.DistancePrecision:
                    return
                        new DistancePrecisionObservation(
                            ITSObservationProxy.getDistancePrecisionObservation(observationProxy).getSlopeDistancePrecision());
                case TSObservationTypeProxy.Tilt:
                    ITiltObservationProxy tiltObservationProxy = ITSObservationProxy.getTiltObservation(observationProxy);
                    // The trunnion value is passed first and the sighting value second.
                    return new TiltObservation(tiltObservationProxy.getTrunnion(), tiltObservationProxy.getSighting());
            }
            // A proxy observation type with no case above ends here, which makes Measure throw
            // instead of returning a partial container.
            throw new ArgumentException("Invalid observation type.");
        }

        /// <summary>
        /// Cancels the running measurement.
        /// </summary>
        public override void CancelMeasure()
        {
            if (_sensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // Forwarded directly to the proxy after the connection guard.
            _brasatecMeasurement.cancelMeasure();
        }
        #endregion

        #region MappingTables

        /// <summary>
        /// Pairs managed keys with proxy values; outgoing calls use MapKeyToValue and incoming
        /// results use MapValueToKey. Only Planar and ThreeDimensional are listed.
        /// </summary>
        private class MeasurementTypeMapping : MappingTable<MeasurementTypeMapping, MeasurementType, MeasurementTypeProxy>
        {
            #region Override MappingTable<MeasurementTypeMapping,MeasurementType,MeasurementTypeProxy>
            protected override void Fill()
            {
                Add(MeasurementType.Planar, MeasurementTypeProxy.Planar);
                Add(MeasurementType.ThreeDimensional, MeasurementTypeProxy.ThreeDimensional);
            }
            #endregion
        }

        /// <summary>
        /// Links managed parameter types to proxy types whose names differ: Deviation corresponds
        /// to ParameterDistancePrecision and Mode to ParameterMeasurementMode.
        /// </summary>
        private class ParameterTypeMapping : MappingTable<ParameterTypeMapping, MeasurementParameterType, MeasurementParameterTypeProxy>
        {
            #region Override MappingTable<ParameterTypeMapping, MeasurementParameterType, MeasurementParameterTypeProxy>
            protected override void Fill()
            {
                Add(MeasurementParameterType.Deviation, MeasurementParameterTypeProxy.ParameterDistancePrecision);
                Add(MeasurementParameterType.Mode, MeasurementParameterTypeProxy.ParameterMeasurementMode);
            }
            #endregion
        }

        /// <summary>
        /// Used only by StateChangedListener to translate incoming proxy states; Finished, Idle and
        /// Measuring are the states listed.
        /// </summary>
        private class StateMapping : MappingTable<StateMapping, MeasurementState, MeasurementStateProxy>
        {
            #region Override MappingTable<StateMapping, MeasurementState, MeasurementStateProxy>
            protected override void Fill()
            {
                Add(MeasurementState.Finished, MeasurementStateProxy.Finished);
                Add(MeasurementState.Idle, MeasurementStateProxy.Idle);
                Add(MeasurementState.Measuring, MeasurementStateProxy.Measuring);
            }
            #endregion
        }
        #endregion

        #region Event Listener Classes

        ///<summary>
        /// Represents the Measurement state changed event listener proxy.
        ///</summary>
        private class StateChangedListener : IMeasurementStateChangedListenerProxy, IListenerBridge<MeasurementStateChangedEventArgs>
        {
            ///<inheritdoc />
            public SensorBase SensorBase { get; set; }

            ///<inheritdoc />
            public EventHandler<MeasurementStateChangedEventArgs> EventHandler { get; set; }

            /// <summary>
            /// Called from the proxy side when the measurement state changes; it raises the managed
            /// handler with the mapped state.
            /// </summary>
            public override void measurementStateChanged(MeasurementStateChangedEventProxy arg0)
            {
                // Exceptions thrown by subscribers, or by the state mapping, are caught here,
                // logged through SensorBase and reported to EventHandlerExceptionNotifier, so they
                // do not propagate back into the proxy callback.
                try
                {
                    // With no handler attached, the state change is silently dropped.
                    if (EventHandler != null)
                    {
                        // The listener itself is passed as the sender, not the BrasatecMeasurement
                        // instance.
                        EventHandler(this, new MeasurementStateChangedEventArgs(StateMapping.Map.MapValueToKey(arg0.getMeasurementState())));
                    }
                }
                catch (Exception ex)
                {
                    SensorBase.ErrorLog("Exception in event handler", ex, "Exception received from event handler.");
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
                }
            }
        }
        #endregion
    }

    ///<summary>
    /// Represents the measurement parameter for distance precision measurements.
    ///</summary>
    internal class DistancePrecisionParameter : MeasurementParameterDistancePrecision, IProxyObjectHolder<IMeasurementParameterProxy>
    {
        /// <summary>
        /// The base constructor receives the current standard deviation and its minimum and maximum
        /// limits, read through three separate downcasts of the same proxy.
        /// </summary>
        public DistancePrecisionParameter(IMeasurementParameterProxy iMeasurementParameterProxy) :
            base(getMeasurementParameterDistancePrecision(iMeasurementParameterProxy).getStandardDeviation(),
                getMeasurementParameterDistancePrecision(iMeasurementParameterProxy).getStandardDeviationMinLimit(),
                getMeasurementParameterDistancePrecision(iMeasurementParameterProxy).getStandardDeviationMaxLimit())
        {
            // The proxy has to be stored before UpdateFromProxy, because that method reads through
            // ProxyObject.
            ProxyObject = iMeasurementParameterProxy;
            UpdateFromProxy();
        }

        private static IMeasurementParameterDistancePrecisionProxy
            getMeasurementParameterDistancePrecision(
            IMeasurementParameterProxy iMeasurementParameterProxy)
        {
            // Downcasts the generic parameter proxy to its distance-precision view; every read and
            // write in this class goes through this helper.
            return IMeasurementParameterProxy.getMeasurementParameterDistancePrecision(iMeasurementParameterProxy);
        }

        #region Properties

        /// <inheritdoc/>
        public override double StandardDeviation
        {
            get
            {
                return base.StandardDeviation;
            }
            set
            {
                // The managed base is written first and the proxy second, so a value that the base
                // setter rejects by throwing never reaches the proxy.
                base.StandardDeviation = value;
                getMeasurementParameterDistancePrecision(ProxyObject).setStandardDeviation(value);
            }
        }

        #endregion

        /// <inheritdoc/>
        public IMeasurementParameterProxy ProxyObject { get; private set; }

        /// <inheritdoc/>
        public void UpdateFromProxy()
        {
            // Assigns base.StandardDeviation directly, bypassing the overriding setter, so
            // refreshing from the proxy does not write the same value back to it.
            base.StandardDeviation = getMeasurementParameterDistancePrecision(ProxyObject).getStandardDeviation();
        }
    }

    ///<summary>
    /// Represents the measurement parameter for speed mode measurements.
    ///</summary>
    internal class SpeedParameter : MeasurementParameterSpeed, IProxyObjectHolder<IMeasurementParameterProxy>
    {
        /// <summary>
        /// Like DistancePrecisionParameter, the constructor calls UpdateFromProxy, so Mode is
        /// read from the proxy here rather than keeping the base class default.
        /// </summary>
        public SpeedParameter(IMeasurementParameterProxy iMeasurementParameterProxy)
        {
            // Unlike DistancePrecisionParameter, no values are passed to the base constructor; the
            // mode comes only from UpdateFromProxy.
            ProxyObject = iMeasurementParameterProxy;
            UpdateFromProxy();
        }

        #region Properties

        /// <inheritdoc/>
        public override MeasurementMode Mode
        {
            get
            {
                return base.Mode;
            }
            set
            {
                // For example, setting Mode to Fast stores Fast in the base and then calls setMode
                // with MeasurementModeProxy.Fast on the proxy's mode view.
                base.Mode = value;
                IMeasurementParameterProxy.getMeasurementParameterMode(ProxyObject).setMode(
                    ModeMapping.Map.MapKeyToValue(value));
            }
        }

        #endregion

        /// <inheritdoc/>
        public IMeasurementParameterProxy ProxyObject { get; private set; }

        /// <inheritdoc/>
        public void UpdateFromProxy()
        {
            // Reverse direction of the setter: the proxy mode is mapped back to the managed enum
            // and written to the base, not to the overriding property, so nothing is written back.
            base.Mode = ModeMapping.Map.MapValueToKey(
                IMeasurementParameterProxy.getMeasurementParameterMode(ProxyObject).getMode());
        }

        /// <summary>
        /// Only Fast and Standard are paired; the setter and UpdateFromProxy translate through
        /// these two entries.
        /// </summary>
        private class ModeMapping : MappingTable<ModeMapping, MeasurementMode, MeasurementModeProxy>
        {
            protected override void Fill()
            {
                Add(MeasurementMode.Fast, MeasurementModeProxy.Fast);
                Add(MeasurementMode.Standard, MeasurementModeProxy.Standard);
            }
        }
    }
}
