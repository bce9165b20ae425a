namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Base of the errors that a calibration reports.
    /// </summary>
    public class CalibrationException : BrasatecException
    {
        public CalibrationException(string message)
            : base(message, 0)
        {
        }
    }
}
