/*
 * Image property giving the exposure compensation value.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface IImagePropertyExposureCompensation : IImageProperty
	{
		double ExposureValue { get; }
	}
}
