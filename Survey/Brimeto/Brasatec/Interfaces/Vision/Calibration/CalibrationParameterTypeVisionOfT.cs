namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Calibration parameter type for Brimeto vision interface.
    /// </summary>
    public class CalibrationParameterTypeVision<TCalibrationParameter> : CalibrationParameterTypeVision
        where TCalibrationParameter : Brimeto.Brasatec.Interfaces.Calibration.ICalibrationParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The name of this calibration parameter type.</param>
        public CalibrationParameterTypeVision(string name)
            : base(name)
        {
        }
    }
}
