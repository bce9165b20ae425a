using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using System.Linq;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// This class is the BRASATEC interface for measurement capabilities.
    /// </summary>
    public abstract class BrasatecMeasurementBase : IBrasatecMeasurement
    {
        #region Properties

        #region Implementation of IBrasatecMeasurement

        /// <summary>
        /// Lists the supported measurement types.
        /// </summary>
        public abstract IEnumerable<MeasurementType> ListSupportedMeasurementTypes();

        /// <summary>
        /// Lists the supported measurement parameter types.
        /// </summary>
        public abstract IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType);

        /// <summary>
        /// Creates a parameter that can be used in the measurement settings.
        /// </summary>
        public abstract IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);

        /// <summary>
        /// Starts as Idle; the value is changed only through the protected setter so every change
        /// raises the event.
        /// </summary>
        private MeasurementState _measurementState = MeasurementState.Idle;

        /// <summary>
        /// Gets the state of the measurement.
        /// </summary>
        public MeasurementState MeasurementState
        {
            get { return _measurementState; }
            protected set
            {
                // Stored before the event fires, so a handler reading MeasurementState already
                // sees the new value.
                _measurementState = value;
                // Raised on every assignment, even when the value is unchanged, and on whichever
                // thread set it, which may be an asynchronous measuring thread.
                OnMeasurementStateChanged(this, new MeasurementStateChangedEventArgs(value));
            }
        }

        #endregion

        #endregion

        #region Private methods

        private void OnMeasurementStateChanged(Object sender, MeasurementStateChangedEventArgs e )
        {
            // Copied to a local so a handler removed on another thread between the null check and
            // the call cannot cause a null reference.
            var handler =  MeasurementStateChanged;
            if (handler != null)
                handler(sender, e);
            return;
        }

        #endregion

        #region Methods

        #region Implementation of IBrasatecMeasurement

        /// <summary>
        /// Measurement with specified measurement mode.
        /// </summary>
        public abstract IObservationContainer Measure(MeasurementSettings measurementSettings);

        /// <summary>
        /// Cancels any executing <see cref="Measure(Brimeto.Brasatec.Interfaces.TotalStation.Observations.MeasurementSettings)"/> operations and causes them to return immediately.
        /// </summary>        
        public abstract void CancelMeasure();

        /// <summary>
        /// See <see cref="Measure(Brimeto.Brasatec.Interfaces.TotalStation.Observations.MeasurementSettings)"/>
        /// </summary>
        public virtual IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback, object state)
        {
            // Runs Measure away from the caller's thread; its result or exception is collected by
            // EndMeasure with the same IAsyncResult.
            return AsyncHelper.BeginMethod(Measure, measurementSettings, callback, state);
        }

        /// <summary>
        /// See <see cref="Measure(Brimeto.Brasatec.Interfaces.TotalStation.Observations.MeasurementSettings)"/>
        /// </summary>
        public virtual IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback)
        {
            // Overload with no state object; passes null as the state.
            return BeginMeasure(measurementSettings, callback, null);
        }

        /// <summary>
        /// See <see cref="Measure(Brimeto.Brasatec.Interfaces.TotalStation.Observations.MeasurementSettings)"/>
        /// </summary>
        public virtual IObservationContainer EndMeasure(IAsyncResult asyncResult)
        {
            // Pairs with BeginMeasure and returns the container that Measure produced.
            return AsyncHelper.EndMethod<IObservationContainer>(asyncResult);
        }

        /// <summary>
        /// See <see cref="CancelMeasure()"/>
        /// </summary>
        public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback, object state)
        {
            // Cancel is also started asynchronously so the caller is not held while the instrument
            // stops a running Measure.
            return AsyncHelper.BeginMethod(CancelMeasure, callback, state);
        }

        /// <summary>
        /// See <see cref="CancelMeasure()"/>
        /// </summary>
        public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback)
        {
            return BeginCancelMeasure(callback, null);
        }

        /// <summary>
        /// See <see cref="CancelMeasure()"/>
        /// </summary>
        public virtual void EndCancelMeasure(IAsyncResult asyncResult)
        {
            // Pairs with BeginCancelMeasure and completes the cancel call started there.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Is the measurement type supported
        /// </summary>
        public virtual bool IsSupported(MeasurementType measurementType)
        {
            // Defined only through ListSupportedMeasurementTypes, so a driver that overrides the
            // list needs no change here.
            return ListSupportedMeasurementTypes().Contains(measurementType);
        }

        /// <summary>
        /// Is the measurementtype parameter combination supported
        /// </summary>
        public virtual bool IsSupported(MeasurementType measurementType, MeasurementParameterType measurementParameterType)
        {
            // Checks the parameter against the list for that one measurement type; the same
            // parameter can be supported for one type and not another.
            return ListSupportedMeasurementParameterTypes(measurementType).Contains(measurementParameterType);
        }

        /// <summary>
        /// Occurs when the measurement state has changed.
        /// </summary>
        public virtual event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;

        #endregion

        #endregion

        #region Implementation of IBrasatecInterface

        /// <summary>
        /// Gets the identifier of this interface object.
        /// </summary>
        public Brasatec.InterfaceType InterfaceType { get { return Brimeto.Brasatec.Interfaces.TotalStation.InterfaceTypeTotalStation.Measurement; } }

        #endregion
    }
}
