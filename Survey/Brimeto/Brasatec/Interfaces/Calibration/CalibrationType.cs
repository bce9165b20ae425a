namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Names a kind of calibration; keys are single shared instances, compared by reference.
    /// </summary>
    public class CalibrationType
    {
        private readonly string name;

        protected CalibrationType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
