/*
 * White balance modes, with Automatic as 0 and therefore the default.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public enum WhiteBalanceType
	{
		Automatic,
		AutomaticSimple,
		Daylight,
		Cloudy,
		LightBulb,
		Neon,
		Preset,
		AutoFollow,
		AutoAfterTrigger,
		AutoHold
	}
}
