namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    using Brimeto.Brasatec.Interfaces.Utilities.Types;

    /// <summary>
    /// A frame of a camera image.
    /// </summary>
    public interface IFrame
    {
        FrameType FrameType { get; }
    }
}
