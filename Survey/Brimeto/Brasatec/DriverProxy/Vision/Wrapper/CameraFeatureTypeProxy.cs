namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The features of a camera.
    /// </summary>
    public enum CameraFeatureTypeProxy
    {
        Image = 0,
        Panoramic = 1,
        Video = 2
    }
}
