/*
 * Serial number string, available as both a camera property and an image property.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface ICameraImagePropertySerialNumber : ICameraProperty, IImageProperty
	{
		string SerialNumber { get; }
	}
}
