/*
 * Wraps a servo-focus turn-to feature proxy, keeping a local slope distance in step with it. The
 * constructor pulls the proxy's value in, and each assignment to SlopeDistance updates the local
 * value and then the proxy.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
    internal class ServoFocusFeature : TurnToFeatureServoFocus, IProxyObjectHolder<ITurnToFeatureProxy>
    {
        private ITurnToFeatureProxy proxyObject;

        public ITurnToFeatureProxy ProxyObject
        {
            get { return this.proxyObject; }
            private set { this.proxyObject = value; }
        }

        public void UpdateFromProxy()
        {
            // Sets base.SlopeDistance directly so the value read from the proxy is not written
            // back through the override.
            base.SlopeDistance = ITurnToFeatureProxy.getTurnToFeatureServoFocus(ProxyObject).getSlopeDistance();
        }

        public ServoFocusFeature(ITurnToFeatureProxy featureProxy)
      : base()
        {
            this.ProxyObject = featureProxy;
            this.UpdateFromProxy();
        }

        public override double SlopeDistance
        {
            get
            {
                return base.SlopeDistance;
            }
            set
            {
                base.SlopeDistance = value;
                ITurnToFeatureProxy.getTurnToFeatureServoFocus(ProxyObject).setSlopeDistance(value);
            }
        }
    }
}
