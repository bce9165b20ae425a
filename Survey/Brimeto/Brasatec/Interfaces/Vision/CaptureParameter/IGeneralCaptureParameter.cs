namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
	/// <summary>
	/// Marks a capture parameter that applies to the camera as a whole.
	/// </summary>
	public interface IGeneralCaptureParameter : ICaptureParameter
	{
	}
}
