namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
	/// <summary>
	/// A BRASATEC interface type and its name.
	/// Calibration parameter similar to a folder in a file system that contains all information about a single calibration step.
    /// There are to kinds of calibration parameters.
    /// Those containing only information about the source of error and those containing information that can be used to remove the source of error.
    /// For example:
    /// Calibration of a camera has a parameter called the <see cref="CalibrationParameterTypeVision.CameraInformation"/> that holds information about the result of calibration.
	/// </summary>
    public class CalibrationParameterTypeVision : Brimeto.Brasatec.Interfaces.Calibration.CalibrationParameterType
    {

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">The name of this BRASATEC interface type. This string must not depend on the specific state of the vision subsystem.</param>
		public CalibrationParameterTypeVision(string name)
			: base(name)
		{
		}

        /// <summary>
        /// The BRASATEC interface type associated with errors in Camera Calibration procedure.
        /// If this interface type can not be found in an BRASATEC interface, no calibration procedure exists for Camera Calibration.
        /// Check 
        /// <see cref="ICalibrationParameterCameraInformation"/>
        /// for more information about Camera Information.
        /// </summary>
        public static readonly CalibrationParameterTypeVision<ICalibrationParameterCameraInformation> CameraInformation = new CalibrationParameterTypeVision<ICalibrationParameterCameraInformation>("CalibrationParameterCameraInformation");
	}
}
