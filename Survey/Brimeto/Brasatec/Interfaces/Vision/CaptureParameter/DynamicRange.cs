/*
 * Low or high dynamic range, set through the image-only dynamic range parameter.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public enum DynamicRange
	{
		Low,
		High
	}
}
