using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    // assumes a Total Station with 2 faces

    /// <summary>
    ///   Autofocus calibration
    /// </summary>
    /// <remarks>
    ///   precondition: a beamline has been established and can be measured.
    /// </remarks>
    public abstract class AutoFocusCalibration : CalibrationContainer {

        /// <summary>
        /// Fixes the kind of calibration for every subclass.
        /// </summary>
        public override CalibrationType Type {
            get {return CalibrationTypeTotalStation.AutoFocus; }
        }

        /// <summary>
        /// Steps alternate manual focusing and automatic measuring on each face, then give a
        /// result, and apply it in step seven.
        /// </summary>
        public ICalibrationStepManual Step1AdjustFocus { get; protected set; }

        public ICalibrationStepAutomatic Step2MeasureOnFace1 { get; protected set; }

        /// <summary>
        /// Turning to the second face lets both faces measure the same beamline for comparison.
        /// </summary>
        public ICalibrationStepAutomatic Step3ChangeFace { get; protected set; }

        public ICalibrationStepManual Step4AdjustFocus { get; protected set; }

        public ICalibrationStepAutomatic Step5MeasureOnFace2 { get; protected set; }

        public ICalibrationStepResult Step6Result { get; protected set; }

        public ICalibrationStepAutomatic Step7ApplyResults { get; protected set; }

    }
}
