namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	/// <summary>
	/// Size of the image and the part of the sensor that it was cut from, in pixels.
	/// </summary>
	public interface IImagePropertyIntrinsicImage : IImageProperty
	{
		int ImageWidth { get; }
		int ImageHeight { get; }
		int SourceColumnInPixel { get; }
		int SourceRowInPixel { get; }
		int SourceWidthInPixel { get; }
		int SourceHeightInPixel { get; }
	}
}
