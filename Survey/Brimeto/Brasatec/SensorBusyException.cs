namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when a sensor is asked for an operation while the previous one still runs.
    /// </summary>
    public class SensorBusyException : BrasatecException
    {
        public SensorBusyException()
            : base("The sensor is busy.", 0)
        {
        }
    }
}
