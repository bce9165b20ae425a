namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The instrument's power: its source, the battery level in percent, whether it charges, and
    /// the source's state as text.
    /// </summary>
    public class PowerStatus
    {
        public PowerStatus()
        {
        }

        public PowerStatus(PowerSourceType powerSource, double powerPercent, bool isCharging, string state)
        {
            PowerSource = powerSource;
            PowerPercent = powerPercent;
            IsCharging = isCharging;
            State = state;
        }

        public PowerSourceType PowerSource { get; set; }
        public string State { get; set; }
        public double PowerPercent { get; set; }
        public bool IsCharging { get; set; }
    }
}
