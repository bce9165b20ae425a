namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Names a kind of calibration parameter.
    /// </summary>
    public class CalibrationParameterType
    {
        private readonly string name;

        public CalibrationParameterType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
