namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A result key typed by the result that it names.
    /// </summary>
    public class CalibrationResultType<TCalibrationResult> : CalibrationResultType
        where TCalibrationResult : ICalibrationResult
    {
        public CalibrationResultType(string name)
            : base(name)
        {
        }
    }
}
