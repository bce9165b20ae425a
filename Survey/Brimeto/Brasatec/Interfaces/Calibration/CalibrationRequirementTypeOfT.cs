namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A requirement key typed by the requirement that it names.
    /// </summary>
    public class CalibrationRequirementType<TCalibrationRequirement> : CalibrationRequirementType
        where TCalibrationRequirement : ICalibrationRequirement
    {
        public CalibrationRequirementType(string name)
            : base(name)
        {
        }
    }
}
