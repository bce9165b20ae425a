/*
 * Panorama resolution levels, from Coarse as 0 to Fine as 2.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
	public enum PanoramaResolution
	{
		Coarse,
		Medium,
		Fine
	}
}
