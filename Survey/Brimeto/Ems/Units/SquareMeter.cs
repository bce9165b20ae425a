namespace Brimeto.Ems.Units
{
    /// <summary>
    /// An area in square metres.
    /// </summary>
    public struct SquareMeter
    {
        public SquareMeter(double value)
        {
            Value = value;
        }

        public double Value { get; private set; }
    }
}
