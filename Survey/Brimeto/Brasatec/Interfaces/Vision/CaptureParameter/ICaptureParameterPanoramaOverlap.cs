/*
 * Panorama-only overlap setting held as an integer.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterPanoramaOverlap : ICaptureParameter, IPanoramicCaptureParameter
	{
		int Overlap { get; set; }
	}
}
