/*
 * Calibration property of both camera and image, giving horizontal and vertical angles.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public interface ICameraImagePropertyCalibration : ICameraProperty, IImageProperty
	{
		double HorizontalAngle { get; }
		double VerticalAngle { get; }
	}
}
