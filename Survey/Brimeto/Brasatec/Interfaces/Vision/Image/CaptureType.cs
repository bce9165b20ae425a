/*
 * Kind of capture result that ICapture.CaptureType reports; Image is 0, the default.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public enum CaptureType
	{
		Image,
		ImageProperty,
		ImageOperator
	}
}
