/*
 * Brightness with read-only bounds, usable in image, panorama and video capture parameter lists.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterBrightness : ICaptureParameter, IGeneralCaptureParameter, IImageCaptureParameter, IPanoramicCaptureParameter, IVideoCaptureParameter
	{
		int MinBrightness { get; }
		int MaxBrightness { get; }
		int Brightness { get; set; }
	}
}
