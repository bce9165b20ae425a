namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The kinds of capture a camera makes.
    /// </summary>
    public enum CaptureTypeProxy
    {
        CaptureTypeProxyImageOperator = 0
    }
}
