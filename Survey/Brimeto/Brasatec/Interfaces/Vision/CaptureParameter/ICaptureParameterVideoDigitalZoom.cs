/*
 * Video-only digital zoom by step, with GetMagnification giving each step's magnification.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterVideoDigitalZoom : ICaptureParameter, IVideoCaptureParameter
	{
		int NumberOfSteps { get; }
		int ZoomStep { get; set; }
		double GetMagnification(int zoomStep);
	}
}
