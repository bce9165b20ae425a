/*
 * Projector status, from Off as 0 to Unknown as 3.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.PEP
{
	public enum ProjectorStatus
	{
		Off,
		Standby,
		Busy,
		Unknown
	}
}
