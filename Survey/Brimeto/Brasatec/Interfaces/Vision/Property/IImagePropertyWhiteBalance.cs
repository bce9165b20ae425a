/*
 * Image property giving the white balance mode.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface IImagePropertyWhiteBalance : IImageProperty
	{
		WhiteBalanceType WhiteBalanceType { get; }
	}
}
