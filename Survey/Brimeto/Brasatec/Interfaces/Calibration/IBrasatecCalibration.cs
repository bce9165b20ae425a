namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// The calibrations that the instrument can run.
    /// </summary>
    public interface IBrasatecCalibration : IBrasatecInterface
    {
    }
}
