/*
 * Optical zoom set by step, with NumberOfSteps steps and GetMagnification giving each step's
 * magnification; usable in all capture lists.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterOpticalZoom : ICaptureParameter, IGeneralCaptureParameter, IImageCaptureParameter, IPanoramicCaptureParameter, IVideoCaptureParameter
	{
		int NumberOfSteps { get; }
		int ZoomStep { get; set; }
		double GetMagnification(int zoomStep);
	}
}
