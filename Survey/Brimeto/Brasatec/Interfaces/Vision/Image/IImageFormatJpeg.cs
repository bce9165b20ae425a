/*
 * JPEG image format with a settable quality value held as a double.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public interface IImageFormatJpeg : IImageFormat
	{
		double Quality { get; set; }
	}
}
