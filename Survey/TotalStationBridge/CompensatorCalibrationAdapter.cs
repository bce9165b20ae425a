/*
 * Presents a native tilt-compensator calibration proxy as the managed CompensatorCalibration type.
 * The constructor creates a step mapper and a listener container bound to the proxy's listener add
 * and remove methods. Subscribing to CalibrationStepChanged goes through the container and then
 * hands it the mapper. Steps fetches and maps the native steps once and caches them. No parameter
 * or requirement types are offered, and the blocking run delegates straight to the proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace TotalStationBridge
{
    internal partial class CompensatorCalibrationAdapter : CompensatorCalibration
    {
        private readonly ITiltCompensatorCalibrationProxy _tiltCompensatorCalibration;

        public CompensatorCalibrationAdapter(ProxySensor sensor, ITiltCompensatorCalibrationProxy calibration)
        {
            _tiltCompensatorCalibration = calibration;
            _stepMapper = new StepMapper();
            // The container holds the sensor and the proxy's add and remove listener methods,
            // which the event accessors use to forward subscriptions.
            _listeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(sensor, calibration.addCalibrationStepChangedListener, calibration.removeCalibrationStepChangedListener);
        }
	    private readonly StepMapper _stepMapper;
        private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> _listeners;

        private List<ICalibrationStep> _steps;
        /// <summary>
        /// Keeping the native vector in a field ties its lifetime to the adapter instead of to one
        /// getter call.
        /// </summary>
        private ICalibrationStepVector _calibrationSteps;
        public sealed override IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                // The list is created and filled from getSteps on the first read only, and
                // subsequent reads reuse it. If the vector is empty, an empty list is cached.
                if (_steps == null)
                {
                    _steps = new List<ICalibrationStep>();
                    _calibrationSteps = _tiltCompensatorCalibration.getSteps();
                    foreach (ICalibrationStepProxy calibrationStep in _calibrationSteps)
                    {
                        _steps.Add(_stepMapper.MapStep(calibrationStep));
                    }
                }

                return _steps;
            }
        }

        public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
        {
            add
            {
                _listeners.Add(value);
                // Re-applied on every Add, so the listener always maps with the mapper that
                // produced Steps.
                _listeners.GetListener().SetStepMapper(_stepMapper);
            }
            remove { _listeners.Remove(value); }
        }

        public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
        {
            return Enumerable.Empty<CalibrationParameterType>();
        }

        public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
        {
            throw new ArgumentException(StringConstants.ParameterNotSupported, "type");
        }

        public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
        {
            return Enumerable.Empty<CalibrationRequirementType>();
        }

        public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
        {
            throw new ArgumentException(StringConstants.ERROR_CalibrationRequirementTypeNotSupported, "type");
        }

        /// <summary>
        /// The supplied parameters are not passed on, because the native run accepts none.
        /// </summary>
        public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
        {
            _tiltCompensatorCalibration.runCalibrationBlocking();
        }

        public override void EndRunCalibration(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
