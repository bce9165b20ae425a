/*
 * Integer camera ID, readable as both a camera property and an image property.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface ICameraImagePropertyCameraId : ICameraProperty, IImageProperty
	{
		int ID { get; }
	}
}
