/*
 * Panorama resolution chosen among Coarse, Medium and Fine, limited to the values listed and
 * checked as supported.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterPanoramaResolution : ICaptureParameter, IPanoramicCaptureParameter
	{
		IEnumerable<PanoramaResolution> ListSupportedResolutions();
		bool IsSupported(PanoramaResolution resolution);
		PanoramaResolution Resolution { get; set; }
	}
}
