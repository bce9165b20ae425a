/*
 * Focus mode read and set through the focus feature's FocusMode property.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
	public enum FocusMode
	{
		Manual,
		Automatic
	}
}
