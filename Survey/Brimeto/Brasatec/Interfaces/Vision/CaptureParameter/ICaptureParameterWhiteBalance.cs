/*
 * White balance mode for image, panorama and video capture, selected from the WhiteBalanceType
 * values this parameter lists and accepts as supported.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterWhiteBalance : ICaptureParameter, IGeneralCaptureParameter, IImageCaptureParameter, IPanoramicCaptureParameter, IVideoCaptureParameter
	{
		IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes();
		bool IsSupported(WhiteBalanceType whiteBalanceType);
		WhiteBalanceType WhiteBalanceType { get; set; }
	}
}
