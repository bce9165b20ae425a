using Brimeto.Brasatec.Interfaces.Tilt;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Tilt
{
    /// <summary>
    /// Base for drivers that switch the instrument's tilt compensator.
    /// </summary>
    public abstract class BrasatecTiltCompensatorBase : IBrasatecTiltCompensator
    {
        public InterfaceType InterfaceType => InterfaceType.TiltCompensator;

        public abstract bool IsCompensatorEnabled { get; }

        public abstract void EnableCompensator();

        public abstract void DisableCompensator();
    }
}
