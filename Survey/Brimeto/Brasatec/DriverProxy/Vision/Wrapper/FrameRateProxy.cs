namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The frame rates of a video stream.
    /// </summary>
    public enum FrameRateProxy
    {
        fpsDefault = 0,
        fps0 = 1,
        fps1 = 2,
        fps2 = 3,
        fps3 = 4,
        fps4 = 5,
        fps5 = 6,
        fps10 = 7,
        fps15 = 8,
        fps24 = 9,
        fps25 = 10,
        fps30 = 11,
        fps60 = 12
    }
}
