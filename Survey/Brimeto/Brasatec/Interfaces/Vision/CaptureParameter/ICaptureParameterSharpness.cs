/*
 * Sharpness modifier with a read-only maximum, usable in image, panorama and video capture lists.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterSharpness : ICaptureParameter, IGeneralCaptureParameter, IImageCaptureParameter, IPanoramicCaptureParameter, IVideoCaptureParameter
	{
		int MaxSharpnessValue { get; }
		int SharpnessModifier { get; set; }
	}
}
