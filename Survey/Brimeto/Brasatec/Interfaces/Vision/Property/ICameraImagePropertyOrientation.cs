/*
 * Orientation given as a string, available on both cameras and images.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface ICameraImagePropertyOrientation : ICameraProperty, IImageProperty
	{
		string Orientation { get; }
	}
}
