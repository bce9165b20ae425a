/*
 * Image format for images and panoramas: lists and tests format types, creates an IImageFormat for
 * a type, and holds the chosen format.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	public interface ICaptureParameterImageFormat : ICaptureParameter, IImageCaptureParameter, IPanoramicCaptureParameter
	{
		IEnumerable<ImageFormatType> ListSupportedImageFormatTypes();
		bool IsSupported(ImageFormatType imageFormatType);
		IImageFormat CreateImageFormat(ImageFormatType type);
		IImageFormat ImageFormat { get; set; }
	}
}
