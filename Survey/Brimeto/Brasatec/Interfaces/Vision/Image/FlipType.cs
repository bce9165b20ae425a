/*
 * Image flip state: none, or flipped both horizontally and vertically.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public enum FlipType
	{
		NotFlipped,
		HorizontalAndVertical
	}
}
