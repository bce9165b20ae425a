namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Names a kind of condition that a calibration places on the instrument's setup.
    /// </summary>
    public class CalibrationRequirementType
    {
        private readonly string name;

        protected CalibrationRequirementType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
