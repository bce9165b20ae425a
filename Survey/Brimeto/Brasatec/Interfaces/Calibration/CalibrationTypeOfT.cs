namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A calibration key typed by the container that runs that calibration.
    /// </summary>
    public class CalibrationType<TCalibrationContainer> : CalibrationType
        where TCalibrationContainer : CalibrationContainer
    {
        public CalibrationType(string name)
            : base(name)
        {
        }
    }
}
