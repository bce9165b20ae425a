/*
 * Links a horizontal turn-to parameter to its driver proxy. Construction reads the proxy's
 * horizontal angle into the base. Setting HorizontalAngle updates the base before it writes the
 * value to the proxy's horizontal-angle view.
 */
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
    internal class TurnToParameterHorizontalAngleAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.Servo.TurnToParameterHorizontalAngle, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToParameterProxy>
    {
        private Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToParameterProxy _ProxyObject;

        /// <summary>
        /// The base is built without arguments, so only the current angle comes from the proxy, and
        /// it is copied after ProxyObject is set.
        /// </summary>
        public TurnToParameterHorizontalAngleAdapter (Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override double HorizontalAngle
        {
            get
            {
                return base.HorizontalAngle;
            }

            set
            {
                // The base is updated first, so a value the base rejects is not sent to the proxy.
                base.HorizontalAngle = value;
                ITurnToParameterProxy.getTurnToParameterHorizontalAngle(ProxyObject).setHorizontalAngle(value);
            }
        }

        public Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToParameterProxy ProxyObject
        {
            get{ return _ProxyObject; }

            private set { _ProxyObject = value; }
        }

        public void UpdateFromProxy()
        {
            // Assigns through base.HorizontalAngle so the refresh does not write the angle back to
            // the proxy.
            base.HorizontalAngle = ITurnToParameterProxy.getTurnToParameterHorizontalAngle(this.ProxyObject).getHorizontalAngle();
        }
    }
}
