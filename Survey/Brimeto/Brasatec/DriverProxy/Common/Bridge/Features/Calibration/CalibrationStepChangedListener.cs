/*
 * Native listener that turns each step change into a managed event. The native step goes through
 * the StepMapper given by SetStepMapper, so subscribers receive the same step object every time.
 */
using System;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    /// <summary>
    /// Raises the step a calibration has reached, as the step the calibration listed.
    /// </summary>
    public class CalibrationStepChangedListener : ICalibrationStepChangedListenerProxy, IListenerBridge<CalibrationStepChangedEventArgs>
    {
        private StepMapper stepMapper;

        public SensorBase SensorBase { get; set; }

        public EventHandler<CalibrationStepChangedEventArgs> EventHandler { get; set; }

        public void SetStepMapper(StepMapper mapper)
        {
            stepMapper = mapper;
        }

        public override void calibrationStepChanged(CalibrationStepChangedEventProxy arg0)
        {
            try
            {
                // SetStepMapper must run before the first event. Without a mapper this line throws
                // NullReferenceException, which the catch logs instead of raising the event.
                EventHandler?.Invoke(this, new CalibrationStepChangedEventArgs(stepMapper.MapStep(arg0.getStep())));
            }
            catch (Exception exception)
            {
                // Exceptions, subscribers' own included, are logged and passed to the notifier,
                // not rethrown into the native caller. SensorBase must be set, or the catch itself
                // throws.
                SensorBase.ErrorLog("CalibrationStepChangedListener calibrationStepChanged", exception);
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exception);
            }
        }
    }
}
