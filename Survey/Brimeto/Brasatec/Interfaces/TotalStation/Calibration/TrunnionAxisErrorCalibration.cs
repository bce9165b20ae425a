/*
 * Abstract trunnion-axis-error procedure with the same shape as the collimation-error one: a
 * manual measuring step, then a result step. Its type is
 * CalibrationTypeTotalStation.TrunnionAxisError.
 */
using System;
using Brimeto.Brasatec.Core;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Instruments;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    public abstract class TrunnionAxisErrorCalibration : CalibrationContainer
    {
        public override CalibrationType Type
        {
            get { return CalibrationTypeTotalStation.TrunnionAxisError; }
        }

        /// <summary>
        /// Derived classes assign both steps; they stay null until then.
        /// </summary>
        public ICalibrationStepManual Step1MeasureLoop { get; protected set; }
        public ICalibrationStepResult Step2Results { get; protected set; }
    }
}
