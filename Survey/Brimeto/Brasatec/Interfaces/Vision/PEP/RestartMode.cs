/*
 * Restart depth passed to the projector's Restart method.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.PEP
{
	public enum RestartMode
	{
		ReloadConfig,
		SoftRestart,
		FullPowercycle
	}
}
