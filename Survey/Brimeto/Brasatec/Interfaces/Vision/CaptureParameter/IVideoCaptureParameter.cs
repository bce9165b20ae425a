namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	/// <summary>
	/// Marks a capture parameter that the video feature accepts.
	/// </summary>
	public interface IVideoCaptureParameter : ICaptureParameter
	{
	}
}
