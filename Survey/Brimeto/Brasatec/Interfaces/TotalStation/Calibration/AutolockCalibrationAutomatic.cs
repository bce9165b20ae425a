namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.Interfaces.Calibration;

    /// <summary>
    ///   Autolock calibration via coarse mover.
    /// </summary>
    /// <remarks>
    ///   precondition: a beamline has been established and can be measured.
    /// </remarks>
    public abstract class AutolockCalibrationAutomatic : CalibrationContainer {
        /// <summary>
        /// Three steps: aim, run the automatic calibration, then show results.
        /// </summary>
        public override CalibrationType Type {
            get {return CalibrationTypeTotalStation.AutolockAutomatic; }
        }

        public ICalibrationStep Step1AimToTarget { get; protected set; }

        public ICalibrationStepAutomatic Step2AutlockCalibration { get; protected set; }

        public ICalibrationStepResult Step3Results { get; protected set; }
    }
}
