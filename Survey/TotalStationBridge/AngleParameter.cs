/*
 * Wraps a turn-to angle parameter proxy so that the local SphericalAngles value and the proxy's
 * angles stay in step. The constructor stores the proxy and pulls its angles in. After that, each
 * assignment to Angles is written locally and then pushed to the proxy, while UpdateFromProxy
 * pulls the proxy's current angles back.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
    internal class AngleParameter : TurnToParameterAngle, IProxyObjectHolder<ITurnToParameterProxy>
    {
        private ITurnToParameterProxy proxyObject;

        /// <summary>
        /// Resolved anew from ProxyObject on each access, so it can only be used once the
        /// constructor has assigned the proxy.
        /// </summary>
        private ITurnToParameterAngleProxy AngleProxy
        {
            get
            {
                return ITurnToParameterProxy.getTurnToParameterAngle(this.ProxyObject);
            }
        }

        public ITurnToParameterProxy ProxyObject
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
            SphericalAnglesProxy anglesProxy = this.AngleProxy.getAngles();
            // Assigns base.Angles rather than Angles so that reading from the proxy does not
            // trigger the override's write back to the proxy.
            base.Angles = new SphericalAngles(anglesProxy.getHorizontalAngle(), anglesProxy.getVerticalAngle());
        }

        /// <summary>
        /// The constructor reads the angles from the proxy through UpdateFromProxy.
        /// </summary>
        public AngleParameter(ITurnToParameterProxy parameterProxy)
      : base(FlagSource.f(0), FlagSource.f(2), FlagSource.f(2), FlagSource.f(3))
        {
            this.ProxyObject = parameterProxy;
            this.UpdateFromProxy();
        }

        public override SphericalAngles Angles
        {
            get
            {
                return base.Angles;
            }
            set
            {
                base.Angles = value;
                this.AngleProxy.setAngles(new SphericalAnglesProxy(value.HorizontalAngle, value.VerticalAngle));
            }
        }
    }
}
