/*
 * Image resolution for images and panoramas, picked from the supported Resolution values that the
 * list and IsSupported expose.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterImageResolution : ICaptureParameter, IImageCaptureParameter, IPanoramicCaptureParameter
	{
		IEnumerable<Resolution> ListSupportedResolutions();
		bool IsSupported(Resolution imageResolution);
		Resolution Resolution { get; set; }
	}
}
