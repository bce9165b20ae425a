/*
 * Identifies cameras; Default is 0, and UNKONWN, UNDEFINED and Unknown are three distinct values.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	public enum CameraInformation
	{
		Default,
		Tele,
		Measure,
		Overview,
		Panorama,
		Plummet,
		WIDE_ANGLE,
		NARROW_ANGLE,
		LASERPOINTER,
		UNKONWN,
		UNDEFINED,
		Unknown
	}
}
