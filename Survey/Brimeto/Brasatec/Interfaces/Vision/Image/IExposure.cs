/*
 * Exposure description whose ExposureType tells automatic from manual.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public interface IExposure
	{
		ExposureType ExposureType { get; }
	}
}
