using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverCommon.Interfaces
{
    /// <summary>
    /// Base for drivers that read the air pressure.
    /// </summary>
    public abstract class BrasatecPressureBase : IBrasatecPressure
    {
        public InterfaceType InterfaceType => InterfaceType.Pressure;

        public abstract double GetPressure();
    }
}
