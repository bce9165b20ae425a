/*
 * Video-only resolution, chosen among the Resolution values that ListSupportedResolutions returns
 * and IsSupported accepts.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterVideoResolution : ICaptureParameter, IVideoCaptureParameter
	{
		IEnumerable<Resolution> ListSupportedResolutions();
		bool IsSupported(Resolution videoResolution);
		Resolution Resolution { get; set; }
	}
}
