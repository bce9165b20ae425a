/*
 * Lens model and lens ID strings, available on both cameras and images.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface ICameraImagePropertyLens : ICameraProperty, IImageProperty
	{
		string LensModel { get; }
		string LensId { get; }
	}
}
