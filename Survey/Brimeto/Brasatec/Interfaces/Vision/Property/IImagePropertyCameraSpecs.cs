namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	/// <summary>
	/// Size of a pixel of the camera's sensor.
	/// </summary>
	public interface IImagePropertyCameraSpecs : ICameraProperty, IImageProperty
	{
		double PixelSize { get; }
	}
}
