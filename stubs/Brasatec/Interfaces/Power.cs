// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the power sources of a sensor.
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Power
{
    public interface IBrasatecPower : IBrasatecInterface
    {
        event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

        IPowerSource CurrentPowerSource { get; }

        IEnumerable<T> GetPowerSources<T>() where T : IPowerSource;
    }

    public enum PowerState { Unknown, Good, Low, Critical }

    public enum BatteryChargingState { NotCharging, Charging }

    public interface IPowerSource { PowerState State { get; } }

    /// <summary>
    /// Level in percent.
    /// </summary>
    public interface IBattery : IPowerSource
    {
        double Level { get; }
        BatteryChargingState ChargingState { get; }
    }

    public interface IInternalBattery : IBattery { }

    public interface IExternalPower : IPowerSource { }

    public class PowerSourceEventArgs : EventArgs
    {
        public PowerSourceEventArgs(IPowerSource powerSource)
        {
            PowerSource = powerSource;
        }

        public IPowerSource PowerSource { get; private set; }
    }
}
