/*
 * Video-only quality setting held as a double.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterVideoQuality : ICaptureParameter, IVideoCaptureParameter
	{
		double Quality { get; set; }
	}
}
