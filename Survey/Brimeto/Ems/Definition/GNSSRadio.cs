namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The receiver's internal radio: its protocol and the settings the protocol takes; each Has
    /// flag tells whether the value beside it applies.
    /// </summary>
    public class GNSSRadio
    {
        public string Protocol { get; set; }
        public double Power { get; set; }
        public bool HasPower { get; set; }
        public int Speed { get; set; }
        public bool HasSpeed { get; set; }
        public string Sensitivity { get; set; }
        public bool HasSensitivity { get; set; }
        public bool Scrambler { get; set; }
        public bool HasScrambler { get; set; }
        public bool Fec { get; set; }
        public bool HasFec { get; set; }
    }
}
