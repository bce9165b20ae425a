/*
 * Image property giving the aperture as a focal number.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface IImagePropertyAperture : IImageProperty
	{
		double FocalNumber { get; }
	}
}
