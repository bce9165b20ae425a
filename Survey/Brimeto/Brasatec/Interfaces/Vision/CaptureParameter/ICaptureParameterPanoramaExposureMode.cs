/*
 * Panorama exposure mode, Auto or Fixed, selected from the modes that ListSupportedExposureModes
 * returns and IsSupported checks individually.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterPanoramaExposureMode : ICaptureParameter, IPanoramicCaptureParameter
	{
		IEnumerable<PanoramaExposureMode> ListSupportedExposureModes();
		bool IsSupported(PanoramaExposureMode exposureMode);
		PanoramaExposureMode ExposureMode { get; set; }
	}
}
