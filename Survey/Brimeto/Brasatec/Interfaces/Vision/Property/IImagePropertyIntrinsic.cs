namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	/// <summary>
	/// Interior orientation of the camera: image size, principal distance and principal point, in pixels.
	/// </summary>
	public interface IImagePropertyIntrinsic : ICameraProperty, IImageProperty
	{
		int WidthInPixel { get; }
		int HeightInPixel { get; }
		double PrincipalDistanceInPixel { get; }
		double PrincipalPointColumnInPixel { get; }
		double PrincipalPointRowInPixel { get; }
	}
}
