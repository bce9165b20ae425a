namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Names a kind of calibration result.
    /// </summary>
    public class CalibrationResultType
    {
        private readonly string name;

        protected CalibrationResultType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
