namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	/// <summary>
	/// Marks a capture parameter that the image feature accepts.
	/// </summary>
	public interface IImageCaptureParameter : ICaptureParameter
	{
	}
}
