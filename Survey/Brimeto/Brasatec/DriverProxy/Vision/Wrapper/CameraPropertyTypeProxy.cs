namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The kinds of camera property.
    /// </summary>
    public enum CameraPropertyTypeProxy
    {
    }
}
