namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The kinds of exposure.
    /// </summary>
    public enum ExposureTypeProxy
    {
    }
}
