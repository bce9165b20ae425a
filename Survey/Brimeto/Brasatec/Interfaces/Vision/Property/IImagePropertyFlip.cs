/*
 * Image property giving the flip state.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface IImagePropertyFlip : IImageProperty
	{
		FlipType FlipType { get; }
	}
}
