/*
 * Image property giving the optical zoom step.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface IImagePropertyOpticalZoomStep : IImageProperty
	{
		int ZoomStep { get; }
	}
}
