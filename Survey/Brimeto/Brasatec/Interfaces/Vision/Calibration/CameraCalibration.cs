using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Calibration type for calibration of cameras.
    /// </summary>
    public class CalibrationTypeVision : Brimeto.Brasatec.Interfaces.Calibration.CalibrationType
    {

        /// <summary>
        /// Calibration type for calibration of cameras.<para/>
        /// - The <see cref="CameraCalibration"/> type is a preset that contains all the steps needed to calibrate a camera.<para/>
        /// </summary>
        public static readonly Brimeto.Brasatec.Interfaces.Calibration.CalibrationType<CameraCalibration> Camera =
            new Brimeto.Brasatec.Interfaces.Calibration.CalibrationType<CameraCalibration>("Camera");
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of the new Brimeto Vision calibration type</param>
        private CalibrationTypeVision(string name) : base(name) { }
    }

    /// <summary>
    /// Calibration for cameras.
    /// </summary>
    public abstract class CameraCalibration : Brimeto.Brasatec.Interfaces.Calibration.CalibrationContainer
    {
        /// <summary>
        /// Field of camera calibration step 1 aim to target.
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepManual _step1AimToTarget;

        /// <summary>
        /// Field of camera calibration step 2 measure on face 1.
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic _step2MeasureOnFace1;

        /// <summary>
        /// Field of camera calibration step 3 change camera face.
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic _step3ChangeCameraFace;

        /// <summary>
        /// Field of camera calibration step 4 aim to target.
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepManual _step4AimToTarget;
        
        /// <summary>
        /// Field of camera calibration step 5 measure on face 2.
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic _step5MeasureOnFace2;

        /// <summary>
        /// Field of camera calibration step 6 result.
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepResult _step6Result;

        /// <summary>
        /// Field of camera calibration step 7 apply results.
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic _step7ApplyResults;

        /// <summary>
        /// Container calibration type identifier.
        /// </summary>
        public override Brimeto.Brasatec.Interfaces.Calibration.CalibrationType Type
        {
            // Every derived calibration reports the shared static Camera type, so comparing the
            // Type property by reference tells a camera calibration apart.
            get { return CalibrationTypeVision.Camera; }
        }

        /// <summary>
        /// Camera calibration step 1 aim to target.<para/>
        /// A manual step that asks the user to aim the camera to the target.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepManual Step1AimToTarget
        {
            // Each step starts as null and stays so until a derived class sets it, so callers must
            // handle a missing step.
            get { return _step1AimToTarget; }
            protected set { _step1AimToTarget = value; }
        }

        /// <summary>
        /// Camera calibration step 2 measure on face 1.<para/>
        /// An automatic step that measures on face 1.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step2MeasureOnFace1
        {
            // The setters are protected, so only derived classes fill in the steps and outside
            // code can only read them.
            get { return _step2MeasureOnFace1; }
            protected set { _step2MeasureOnFace1 = value; }
        }

        /// <summary>
        /// Camera calibration step 3 change camera face.<para/>
        /// An automatic step that changes the face of the camera.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step3ChangeFace
        {
            // The property is named Step3ChangeFace while its field is _step3ChangeCameraFace, so
            // a search by one name misses the other.
            get { return _step3ChangeCameraFace; }
            protected set { _step3ChangeCameraFace = value; }
        }

        /// <summary>
        /// Camera calibration step 4 aim to target.<para/>
        /// A manual step that asks the user to aim the camera to the target.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepManual Step4AimToTarget
        {
            // Steps 1 and 4 share the manual step type, so the same kind of step can run before
            // and after the face change.
            get { return _step4AimToTarget; }
            protected set { _step4AimToTarget = value; }
        }

        /// <summary>
        /// Camera calibration step 5 measure on face 2.<para/>
        /// An automatic step that measures on face 2.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step5MeasureOnFace2
        {
            // This measurement follows the face change in step 3, so it runs on the second face
            // after steps 1 to 4.
            get { return _step5MeasureOnFace2; }
            protected set { _step5MeasureOnFace2 = value; }
        }

        /// <summary>
        /// Camera calibration step 6 result.<para/>
        /// A result step.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepResult Step6Result
        {
            // The result step sits between the two measurements and applying, so results can be
            // shown before step 7 uses them.
            get { return _step6Result; }
            protected set { _step6Result = value; }
        }

        /// <summary>
        /// Camera calibration step 7 apply results.<para/>
        /// An automatic step that applies the results to the camera.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step7ApplyResults
        {
            // This is the last step and applies the results to the camera, so it runs only after
            // the result step.
            get { return _step7ApplyResults; }
            protected set { _step7ApplyResults = value; }
        }

		/// <summary>
		/// Constructor
		/// </summary>
		protected CameraCalibration()
		{
		}
    }
}
