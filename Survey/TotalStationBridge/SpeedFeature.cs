/*
 * Wraps a single-speed turn-to feature proxy. The maximum speed is read from the proxy for the
 * base constructor, each assignment to Speed is written locally and then to the proxy, and
 * UpdateFromProxy pulls the proxy's speed back in.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
    internal class SpeedFeature : TurnToFeatureSpeed, IProxyObjectHolder<ITurnToFeatureProxy>
    {
        private ITurnToFeatureProxy proxyObject;

        public ITurnToFeatureProxy ProxyObject
        {
            get
            {
                return this.proxyObject;
            }
            private set
            {
                this.proxyObject = value;
            }
        }
        public void UpdateFromProxy()
        {
            // Assigns base.Speed so the value read from the proxy is not sent back through the
            // override.
            base.Speed = SpeedFeature.GetSpeedProxy(this.ProxyObject).getSpeed();
        }

        /// <summary>
        /// Reads the maximum speed through the static helper, since ProxyObject is only assigned
        /// after the base constructor runs.
        /// </summary>
        public SpeedFeature(ITurnToFeatureProxy feaureProxy)
      : base(SpeedFeature.GetSpeedProxy(feaureProxy).getMaximumSpeed())
        {
            this.ProxyObject = feaureProxy;
        }

        public override double Speed
        {
            get
            {
                return base.Speed;
            }
            set
            {
                base.Speed = value;
                SpeedFeature.GetSpeedProxy(this.ProxyObject).setSpeed(value);
            }
        }

        private static ITurnToFeatureSpeedProxy GetSpeedProxy(ITurnToFeatureProxy proxy0)
        {
            return ITurnToFeatureProxy.getTurnToFeatureSpeed(proxy0);
        }
    }
}
