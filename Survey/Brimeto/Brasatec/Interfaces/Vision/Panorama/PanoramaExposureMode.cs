/*
 * Panorama exposure, Auto as 0 or Fixed as 1.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
	public enum PanoramaExposureMode
	{
		Auto,
		Fixed
	}
}
