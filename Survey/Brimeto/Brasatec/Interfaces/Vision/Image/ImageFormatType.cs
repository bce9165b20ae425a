/*
 * Image formats numbered from Jpeg as 0; Bitmap is an alias for Bmp, both value 1.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public enum ImageFormatType
	{
		Jpeg,
		Bmp,
		RgbaPixels32NoHeader,
		RGB_Tiff,
		Raw,
		H264,
		Unknown,
		YUV422,
		RGB888,
		ARGB8888,
		Raw10,
		Png,
		Bitmap = Bmp
	}
}
