/*
 * Pairs a driver-side target proxy with its TargetType so that application code sees an ITarget.
 * It also exposes the proxy through IProxyObjectHolder, which lets the targets sensor unwrap it
 * again when setting the active target.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;

namespace TotalStationBridge
{
    internal class ProxyTarget : IProxyObjectHolder<ITargetProxy>, ITarget
    {
        protected ProxyTarget(ITargetProxy arg1, TargetType arg2)
        {
            TargetType = arg2;
            ProxyObject = arg1;
        }

        public TargetType TargetType { get; private set; }

        public ITargetProxy ProxyObject { get; private set; }

        /// <summary>
        /// Subclasses use this to query product-specific feature values, which come straight from
        /// the driver proxy.
        /// </summary>
        protected int ProductSpecificFeatures(int feature)
        {
            return ProxyObject.productSpecificFeatures(feature);
        }

        public void UpdateFromProxy()
        {
        }
    }
}
