/*
 * Lists the button kinds; its one member has the implicit value zero.
 */
namespace Brimeto.Brasatec.Interfaces.Display
{
    public enum ButtonType
    {
        LeftButton
    }
}
