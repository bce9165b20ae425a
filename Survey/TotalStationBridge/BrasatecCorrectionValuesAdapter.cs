/*
 * Reads correction values from the instrument and wraps each one in the managed error type the
 * caller names by generic argument. The constructor requires a connected sensor and obtains the
 * correction-values proxy from the interface proxy. GetError rechecks the connection, then
 * compares the requested type with five supported interfaces. For the match, it fetches that
 * correction type from the proxy and builds the corresponding adapter.
 */
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Instrument;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;
using Brimeto.Brasatec.Interfaces.TotalStation.Measurements;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using ConnectionState = Brimeto.Brasatec.Connection.ConnectionState;

namespace TotalStationBridge
{
    internal class BrasatecCorrectionValuesAdapter : BrasatecCorrectionValuesBase
    {
        private readonly TotalStationSensor _instrument;
        private readonly IBrasatecCorrectionValuesProxy _brasatecCorrectionValues;

        public BrasatecCorrectionValuesAdapter(TotalStationSensor instrument, IBrasatecInterfaceProxy brasatecInterface)
        {
            _instrument = instrument;

            if (_instrument.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();

            _brasatecCorrectionValues = IBrasatecCorrectionValuesProxy.getBrasatecCorrectionValues(brasatecInterface);
        }

        /// <summary>
        /// Dispatch uses exact type equality, so asking for a base or derived interface of a listed
        /// one ends in NotSupportedException. Example: GetError&lt;ITiltOffset&gt;() fetches
        /// CORRECTION_TYPE_TILT_OFFSET and returns a TiltOffsetAdapter, or default (null for an
        /// interface type) if the proxy returns null.
        /// </summary>
        public override TInstrumentError GetError<TInstrumentError>()
        {
            IInstrumentErrorProxy instrumentError;

            if (_instrument.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();

            if (typeof(TInstrumentError) == typeof(IOpticalCollimationError))
            {
                var collimationError = _brasatecCorrectionValues.getError(CorrectionValueTypeProxy.CORRECTION_TYPE_OPTICAL_COLLIMATION);
                // A null from the proxy is passed back to the caller as default(TInstrumentError)
                // rather than raised as an error.
                if (collimationError == null)
                    return default(TInstrumentError);
                // The double cast through object lets the adapter be returned as the type
                // parameter. At runtime, the cast needs the adapter to implement the interface
                // matched above.
                return (TInstrumentError)(object)new OpticalCollimationAdapter(collimationError);
            }

            if (typeof(TInstrumentError) == typeof(ITrackerCollimationError))
            {
                var collimationError = _brasatecCorrectionValues.getError(CorrectionValueTypeProxy.CORRECTION_TYPE_TRACKER_COLLIMATION);
                if (collimationError == null)
                    return default(TInstrumentError);
                return (TInstrumentError)(object)new TrackerCollimationAdapter(collimationError);
            }

            if (typeof(TInstrumentError) == typeof(IGreenHighPowerLaserCollimationError))
            {
                var collimationError = _brasatecCorrectionValues.getError(CorrectionValueTypeProxy.CORRECTION_TYPE_GREEN_HIGH_POWER_LASER_COLLIMATION);
                if (collimationError == null)
                    return default(TInstrumentError);
                return (TInstrumentError)(object)new GreenHighPowerLaserCollimationAdapter(collimationError);
            }

            if (typeof(TInstrumentError) == typeof(ITrunnionAxisError))
            {
                var trunnionError = _brasatecCorrectionValues.getError(CorrectionValueTypeProxy.CORRECTION_TYPE_TRUNNION_AXIS);
                if (trunnionError == null)
                    return default(TInstrumentError);
                return (TInstrumentError)(object)new TrunnionAxisErrorAdapter(trunnionError);
            }

            if (typeof(TInstrumentError) == typeof(ITiltOffset))
            {
                instrumentError = _brasatecCorrectionValues.getError(CorrectionValueTypeProxy.CORRECTION_TYPE_TILT_OFFSET);
                if (instrumentError == null)
                    return default(TInstrumentError);
                return (TInstrumentError)(object)new TiltOffsetAdapter(instrumentError);
            }

            // This is reached for any type not matched above. No proxy call is made in that case.
            throw new NotSupportedException();
        }
    }
}
