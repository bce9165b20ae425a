/*
 * Video encoding, None as 0 or H264 as 1.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
	public enum Encoding
	{
		None,
		H264
	}
}
