namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// The calibrations that the native driver runs.
    /// </summary>
    public enum CalibrationTypeProxy
    {
        CALIBRATION_AUTOLOCK,
        CALIBRATION_AUTOLOCK_AUTOMATIC,
        CALIBRATION_TILT_COMPENSATOR
    }
}
