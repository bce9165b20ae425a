/*
 * Image format description keyed by its ImageFormatType.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public interface IImageFormat
	{
		ImageFormatType FormatType { get; }
	}
}
