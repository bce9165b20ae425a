namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The kinds of frame a capture has.
    /// </summary>
    public enum FrameTypeProxy
    {
    }
}
