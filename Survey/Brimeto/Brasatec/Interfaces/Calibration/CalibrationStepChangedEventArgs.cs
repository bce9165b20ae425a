/*
 * Carries the calibration step of a step-changed event; the step is fixed at construction.
 */
namespace Brimeto.Brasatec.Interfaces.Calibration
{
    using System;

    public class CalibrationStepChangedEventArgs : EventArgs
    {
        public CalibrationStepChangedEventArgs(ICalibrationStep step)
        {
            Step = step;
        }

        public ICalibrationStep Step { get; private set; }
    }
}
