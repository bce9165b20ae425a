namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// An element drawn on the instrument's display.
    /// </summary>
    public interface IDisplayElement
    {
        Rectangle Bounds { get; }

        DisplayElementType Type { get; }
    }
}
