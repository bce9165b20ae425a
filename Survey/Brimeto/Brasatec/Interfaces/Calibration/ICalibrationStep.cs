namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A step of a calibration.
    /// </summary>
    public interface ICalibrationStep
    {
    }
}
