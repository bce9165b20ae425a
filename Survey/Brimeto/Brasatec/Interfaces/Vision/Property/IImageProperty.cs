/*
 * Root of image properties, tagged with the ImagePropertyType key.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface IImageProperty
	{
		ImagePropertyType ImagePropertyType { get; }
	}
}
