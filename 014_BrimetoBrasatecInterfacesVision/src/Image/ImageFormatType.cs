namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	/// <summary>
	/// Image and frame encodings.
	/// </summary>
	public enum ImageFormatType
	{
		Jpeg,
		Bmp,
		RgbaPixels32NoHeader,
		RGB_Tiff,
		Raw,
		H264
	}
}
