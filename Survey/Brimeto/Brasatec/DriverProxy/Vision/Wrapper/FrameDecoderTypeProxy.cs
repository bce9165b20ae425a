namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The video codecs a frame decoder decodes.
    /// </summary>
    public enum FrameDecoderTypeProxy
    {
        H264 = 0
    }
}
