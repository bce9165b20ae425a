/*
 * Kinds of frame, as reported by IFrame.FrameType.
 */
namespace Brimeto.Brasatec.Interfaces.Utilities.Types
{
    public enum FrameType
    {
    }
}
