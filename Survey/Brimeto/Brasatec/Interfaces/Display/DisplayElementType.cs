/*
 * Lists the display element kinds; text, with value zero, is the only one.
 */
namespace Brimeto.Brasatec.Interfaces.Display
{
    public enum DisplayElementType
    {
        Text
    }
}
