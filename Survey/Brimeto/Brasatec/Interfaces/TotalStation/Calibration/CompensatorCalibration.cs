/*
 * Abstract compensator procedure made of a single automatic step. Derived classes supply that
 * step, and the type is fixed to CalibrationTypeTotalStation.Compensator.
 */
using System;
using Brimeto.Brasatec.Core;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Instruments;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Defines the Compensator calibration.
    /// </summary>
    public abstract class CompensatorCalibration : CalibrationContainer
    {
        /// <summary>
        /// <see cref="CalibrationContainer.Type" />
        /// Returns: <see cref="CalibrationTypeTotalStation.Compensator"/>
        /// </summary>
        public override CalibrationType Type
        {
            get { return CalibrationTypeTotalStation.Compensator; }
        }

        /// <summary>
        /// The setter is protected, so only a derived class can assign this step, and it reads null
        /// until then.
        /// </summary>
        public ICalibrationStepAutomatic Step1Calibrate { get; protected set; }    
    }
}
