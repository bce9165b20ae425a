/*
 * Caches one managed step per native step proxy, created the first time that proxy is seen. Later
 * lookups of the same proxy return the same object, so steps can be compared by reference.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    /// <summary>
    /// Gives each native calibration step one managed step, so that the step an event names is the
    /// one the calibration listed.
    /// </summary>
    public class StepMapper
    {
        /// <summary>
        /// Entries are never removed, so every step mapped stays cached for the life of the mapper.
        /// </summary>
        private readonly Dictionary<ICalibrationStepProxy, ICalibrationStep> steps = new Dictionary<ICalibrationStepProxy, ICalibrationStep>();

        public ICalibrationStep MapStep(ICalibrationStepProxy stepProxy)
        {
            // The lock makes the lookup and the add one step, so two threads mapping a new proxy
            // at once receive the same step.
            lock (steps)
            {
                ICalibrationStep step;
                if (!steps.TryGetValue(stepProxy, out step))
                {
                    step = new CalibrationStep(stepProxy);
                    steps.Add(stepProxy, step);
                }
                return step;
            }
        }

        private class CalibrationStep : ICalibrationStep, IProxyObjectHolder<ICalibrationStepProxy>
        {
            public CalibrationStep(ICalibrationStepProxy stepProxy)
            {
                ProxyObject = stepProxy;
            }

            public ICalibrationStepProxy ProxyObject { get; private set; }

            /// <summary>
            /// Nothing beyond the proxy is copied, so there is nothing to refresh.
            /// </summary>
            public void UpdateFromProxy()
            {
            }
        }
    }
}
