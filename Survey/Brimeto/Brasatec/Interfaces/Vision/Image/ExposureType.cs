/*
 * Whether exposure is automatic or manual; IExposure reports it.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public enum ExposureType
	{
		Automatic,
		Manual
	}
}
