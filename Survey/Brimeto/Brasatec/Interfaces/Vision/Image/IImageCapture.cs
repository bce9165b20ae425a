/*
 * Captured image: a Stream plus width, height, format and capture properties.
 */
using System.IO;

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public interface IImageCapture : ICapture, IImagePropertyCapture
	{
		Stream Stream { get; }
		int Width { get; }
		int Height { get; }
		ImageFormatType Format { get; }
	}
}
