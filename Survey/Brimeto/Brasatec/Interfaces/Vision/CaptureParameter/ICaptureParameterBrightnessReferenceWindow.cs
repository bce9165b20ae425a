/*
 * Brightness reference window given by normalized center column, center row and size; usable in
 * image, panorama and video capture lists.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterBrightnessReferenceWindow : ICaptureParameter, IGeneralCaptureParameter, IImageCaptureParameter, IPanoramicCaptureParameter, IVideoCaptureParameter
	{
		double NormalizedCenterColumn { get; set; }
		double NormalizedCenterRow { get; set; }
		double NormalizedWindowSize { get; set; }
	}
}
