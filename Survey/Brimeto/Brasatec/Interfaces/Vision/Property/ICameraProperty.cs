/*
 * Root of camera properties, tagged with the CameraPropertyType key.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface ICameraProperty
	{
		CameraPropertyType CameraPropertyType { get; }
	}
}
