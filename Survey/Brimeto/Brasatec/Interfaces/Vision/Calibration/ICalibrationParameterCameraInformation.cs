/*
 * Calibration parameter bound to one camera: the camera value is settable, and callers can list or
 * test which camera values the parameter supports.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
	public interface ICalibrationParameterCameraInformation : ICalibrationParameter
	{
		CameraInformation CameraInformation { get; set; }
		IEnumerable<CameraInformation> ListSupportedCameras();
		bool IsSupported(CameraInformation cameraInformation);
	}
}
