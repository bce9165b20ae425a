namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A step that the instrument carries out on its own.
    /// </summary>
    public interface ICalibrationStepAutomatic : ICalibrationStep
    {
    }
}
