namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
	public enum FrameRate
	{
		/// <summary>
		/// The numeric values equal frames per second, so casting to int gives the rate, for
		/// example Fps25 gives 25.
		/// </summary>
		Fps5 = 5,
		Fps10 = 10,
		Fps15 = 15,
		Fps20 = 20,
		Fps25 = 25
	}
}
