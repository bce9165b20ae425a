/*
 * Focus state reported by the focus feature and its change event.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
	public enum FocusState
	{
		Idle,
		Focusing
	}
}
