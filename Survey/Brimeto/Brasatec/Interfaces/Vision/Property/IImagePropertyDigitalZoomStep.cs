/*
 * Image property giving the digital zoom step.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface IImagePropertyDigitalZoomStep : IImageProperty
	{
		int ZoomStep { get; }
	}
}
