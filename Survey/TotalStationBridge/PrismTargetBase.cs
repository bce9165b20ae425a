using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
    /// <summary>
    /// A prism with an id, which the native driver checks against the ids it supports.
    /// </summary>
    internal abstract class PrismTargetBase : PassiveTargetBase, IPrismIdTarget
    {
        protected PrismTargetBase(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }

        public int TargetId
        {
            get { return ITargetProxy.getPrismIdTarget(ProxyObject).getTargetId(); }
            set { ITargetProxy.getPrismIdTarget(ProxyObject).setTargetId(value); }
        }

        public IEnumerable<int> ListSupportedTargetIds()
        {
            return ITargetProxy.getPrismIdTarget(ProxyObject).listSupportedTargetIds();
        }
    }
}
