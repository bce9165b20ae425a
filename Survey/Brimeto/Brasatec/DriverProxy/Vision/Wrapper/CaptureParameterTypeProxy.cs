namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The kinds of capture parameter a camera feature takes.
    /// </summary>
    public enum CaptureParameterTypeProxy
    {
        FrameRateMaximum = 0,
        OpticalZoom = 1,
        VideoDigitalZoom = 2
    }
}
