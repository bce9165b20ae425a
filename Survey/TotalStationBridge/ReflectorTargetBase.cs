/*
 * Adds a reflector's size to a passive target, read and written straight through the driver's size
 * proxy fetched from ProxyObject on each access, so no value is stored here.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
    /// <summary>
    /// A reflector of a known size.
    /// </summary>
    internal abstract class ReflectorTargetBase : PassiveTargetBase, IPrismWithSizeTarget
    {
        protected ReflectorTargetBase(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }

        public double TargetSize
        {
            get { return ITargetProxy.getPrismWithSizeTarget(ProxyObject).getTargetSize(); }
            set { ITargetProxy.getPrismWithSizeTarget(ProxyObject).setTargetSize(value); }
        }
    }
}
