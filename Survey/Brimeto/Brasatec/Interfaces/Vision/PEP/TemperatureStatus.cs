/*
 * Projector temperature levels, with Normal as 0 and therefore the default.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.PEP
{
	public enum TemperatureStatus
	{
		Normal,
		Overheating,
		ExtremeOverheating
	}
}
