/*
 * Image property giving the JPEG quality as a double.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface IImagePropertyJpegSettings : IImageProperty
	{
		double Quality { get; }
	}
}
