namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	/// <summary>
	/// Exposure that the camera chooses itself.
	/// </summary>
	public interface IExposureAutomatic : IExposure
	{
	}
}
