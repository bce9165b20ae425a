namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A step that the user carries out.
    /// </summary>
    public interface ICalibrationStepManual : ICalibrationStep
    {
    }
}
