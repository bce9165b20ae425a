namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	/// <summary>
	/// Marks a capture parameter that the panorama feature accepts.
	/// </summary>
	public interface IPanoramicCaptureParameter : ICaptureParameter
	{
	}
}
