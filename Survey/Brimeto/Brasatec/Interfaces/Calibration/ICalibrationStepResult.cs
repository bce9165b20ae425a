namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// The step that holds a calibration's results.
    /// </summary>
    public interface ICalibrationStepResult : ICalibrationStep
    {
    }
}
