/*
 * Frame rates whose numeric values equal frames per second, so Fps25 is 25; FpsDefault is -1.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
	public enum FrameRate
	{
		Fps5 = 5,
		Fps10 = 10,
		Fps15 = 15,
		Fps20 = 20,
		Fps25 = 25,
		Fps0 = 0,
		Fps1 = 1,
		Fps2 = 2,
		Fps3 = 3,
		Fps4 = 4,
		Fps24 = 24,
		Fps30 = 30,
		Fps60 = 60,
		FpsDefault = -1
	}
}
