namespace Brimeto.Ems.Units
{
    /// <summary>
    /// A length in metres.
    /// </summary>
    public struct Meter
    {
        public Meter(double value)
        {
            Value = value;
        }

        public double Value { get; private set; }
    }
}
