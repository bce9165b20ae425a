using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    // assumes a Total Station with 2 faces

    /// <summary>
    ///   Autolock calibration
    /// </summary>
    /// <remarks>
    ///   precondition: a beamline has been established and can be measured.
    /// </remarks>
    public abstract class AutolockCalibration : CalibrationContainer {
        /// <summary>
        /// Fixes the kind of calibration for every subclass.
        /// </summary>
        public override CalibrationType Type {
            get {return CalibrationTypeTotalStation.Autolock; }
        }

        /// <summary>
        /// The aiming steps are typed as plain steps, so a subclass may make them manual or
        /// automatic.
        /// </summary>
        public ICalibrationStep Step1AimToTarget { get; protected set; }

        public ICalibrationStepAutomatic Step2MeasureOnFace1 { get; protected set; }

        public ICalibrationStepAutomatic Step3ChangeFace { get; protected set; }

        public ICalibrationStep Step4AimToTarget { get; protected set; }

        public ICalibrationStepAutomatic Step5MeasureOnFace2 { get; protected set; }

        /// <summary>
        /// The sequence ends with results; unlike the autofocus calibration it has no apply step.
        /// </summary>
        public ICalibrationStepResult Step6Results { get; protected set; }

    }
}
