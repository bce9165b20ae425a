/*
 * Root of every capture result, tagged with its CaptureType.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public interface ICapture
	{
		CaptureType CaptureType { get; }
	}
}
