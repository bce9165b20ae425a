/*
 * Wraps a dual-speed turn-to feature proxy, keeping separate horizontal and vertical angle speeds
 * in step with it. The maximum speed is read from the proxy for the base constructor, and then the
 * current speeds are pulled in. Later assignments to either speed go to the local value first and
 * then to the proxy.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
    internal class DualSpeedFeature : TurnToFeatureDualSpeed, IProxyObjectHolder<ITurnToFeatureProxy>
    {
        private ITurnToFeatureProxy proxyObject;

        public ITurnToFeatureProxy ProxyObject
        {
            get { return this.proxyObject; }
            private set { this.proxyObject = value; }
        }

        public void UpdateFromProxy()
        {
            // Writes the base properties directly so that pulling values from the proxy does not
            // call the overriding setters and send the same values straight back.
            base.HorizontalAngleSpeed = DualSpeedFeature.GetDualSpeedProxy(this.ProxyObject).getHorizontalAngleSpeed();
            base.VerticalAngleSpeed = DualSpeedFeature.GetDualSpeedProxy(this.ProxyObject).getVerticalAngleSpeed();
        }

        /// <summary>
        /// The maximum speed is read through the static helper because ProxyObject is not assigned
        /// until after the base constructor has run.
        /// </summary>
        public DualSpeedFeature(ITurnToFeatureProxy featureProxy)
      : base(DualSpeedFeature.GetDualSpeedProxy(featureProxy).getMaximumSpeed())
        {
            this.ProxyObject = featureProxy;
            this.UpdateFromProxy();
        }

        private static ITurnToFeatureDualSpeedProxy GetDualSpeedProxy(ITurnToFeatureProxy featureProxy)
        {
            return ITurnToFeatureProxy.getTurnToFeatureDualSpeed(featureProxy);
        }

        public override double HorizontalAngleSpeed
        {
            get
            {
                return base.HorizontalAngleSpeed;
            }
            set
            {
                base.HorizontalAngleSpeed = value;
                DualSpeedFeature.GetDualSpeedProxy(this.ProxyObject).setHorizontalAngleSpeed(value);
            }
        }

        public override double VerticalAngleSpeed
        {
            get
            {
                return base.VerticalAngleSpeed;
            }
            set
            {
                base.VerticalAngleSpeed = value;
                DualSpeedFeature.GetDualSpeedProxy(this.ProxyObject).setVerticalAngleSpeed(value);
            }
        }

        /// <summary>
        /// Maps a fixed set of input values to negative results. For example, 24 gives -5 and 33
        /// gives -12, while 44 and every value not listed give -1, so a result of -1 does not tell
        /// which input produced it.
        /// </summary>
        internal static int DecodeIndex(int value)
        {
            switch (value)
            {
                case 24:
                    return -5;
                case 33:
                    return -12;
                case 35:
                    return -4;
                case 37:
                    return -13;
                case 38:
                    return -2;
                case 40:
                    return -3;
                case 41:
                    return -16;
                case 42:
                    return -6;
                case 43:
                    return -8;
                case 44:
                    return -1;
                default:
                    return -1;
            }
        }
    }
}
