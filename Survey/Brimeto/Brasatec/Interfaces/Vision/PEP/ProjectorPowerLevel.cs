/*
 * Projector power levels: Unknown is 0, followed by seven user levels, ForcedLow and Normal.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.PEP
{
	public enum ProjectorPowerLevel
	{
		Unknown,
		UserSelected1,
		UserSelected2,
		UserSelected3,
		UserSelected4,
		UserSelected5,
		UserSelected6,
		UserSelected7,
		ForcedLow,
		Normal
	}
}
