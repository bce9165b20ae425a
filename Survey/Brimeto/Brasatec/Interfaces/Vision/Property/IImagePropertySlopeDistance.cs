/*
 * Image property giving the slope distance as a double.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface IImagePropertySlopeDistance : IImageProperty
	{
		double SlopeDistance { get; }
	}
}
