/*
 * Panorama run state, with NotRunning as 0 and therefore the default.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
	public enum PanoramaState
	{
		NotRunning,
		Running
	}
}
