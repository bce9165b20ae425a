/*
 * A text element placed by its start point, whose text can be changed.
 */
namespace Brimeto.Brasatec.Interfaces.Display
{
    public interface IDisplayElementText : IDisplayElement
    {
        Point Start { get; set; }

        string Text { get; set; }
    }
}
