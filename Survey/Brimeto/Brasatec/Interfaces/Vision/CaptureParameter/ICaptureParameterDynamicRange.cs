/*
 * Dynamic range setting usable only in image capture parameter lists.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterDynamicRange : ICaptureParameter, IImageCaptureParameter
	{
		DynamicRange DynamicRange { get; set; }
	}
}
