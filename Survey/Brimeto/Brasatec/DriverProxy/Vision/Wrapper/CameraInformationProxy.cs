namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The cameras of the instrument.
    /// </summary>
    public enum CameraInformationProxy
    {
        WIDE_ANGLE = 0,
        NARROW_ANGLE = 1,
        LASERPOINTER = 2,
        UNKONWN = 3,
        UNDEFINED = 4,
        Unknown = 5
    }
}
