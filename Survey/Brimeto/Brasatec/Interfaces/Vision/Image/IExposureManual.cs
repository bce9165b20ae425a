/*
 * Manual exposure time in milliseconds, with read-only minimum and maximum bounds.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public interface IExposureManual : IExposure
	{
		double MinExposureMilliseconds { get; }
		double MaxExposureMilliseconds { get; }
		double Milliseconds { get; set; }
	}
}
