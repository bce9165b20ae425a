/*
 * Video-only cap on frame rate, chosen from the supported FrameRate values, which IsSupported
 * checks one at a time.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterFrameRateMaximum : ICaptureParameter, IVideoCaptureParameter
	{
		IEnumerable<FrameRate> ListSupportedFrameRates();
		bool IsSupported(FrameRate frameRate);
		FrameRate FrameRateMaximum { get; set; }
	}
}
