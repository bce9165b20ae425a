/*
 * Links a vertical turn-to parameter to its driver proxy. The vertical limits come from the
 * aliased FlagSource table rather than from the proxy. Any angle set through VerticalAngle is
 * range-checked by the base before it reaches the proxy.
 */
using ConstantTable = TotalStationBridge.FlagSource;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
    internal class TurnToParameterVerticalAngleAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.Servo.TurnToParameterVerticalAngle, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToParameterProxy>
    {
        private Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToParameterProxy _ProxyObject;

        /// <summary>
        /// The base is built from constant-table values and the cached angle is then read from
        /// the proxy.
        /// </summary>
        public TurnToParameterVerticalAngleAdapter (Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToParameterProxy proxyObject):
            base (ConstantTable.f(0), ConstantTable.f(2), ConstantTable.f(2), ConstantTable.f(3))
        {
            ProxyObject = proxyObject;
            // UpdateFromProxy assigns through the range-checking base setter. A proxy angle
            // outside the limits taken from f(0) and f(2) therefore makes this constructor throw
            // ArgumentOutOfRangeException.
            UpdateFromProxy();
        }

        public override double VerticalAngle
        {
            get
            {
                return base.VerticalAngle;
            }

            set
            {
                // If the base rejects the value, the throw happens before the proxy call, so the
                // proxy never receives an out-of-range angle.
                base.VerticalAngle = value;
                ITurnToParameterProxy.getTurnToParameterVerticalAngle(ProxyObject).setVerticalAngle(value);
            }
        }

        public Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ITurnToParameterProxy ProxyObject
        {
            get{ return _ProxyObject; }

            private set { _ProxyObject = value; }
        }

        public void UpdateFromProxy()
        {
            // Goes through base.VerticalAngle, so the limits are enforced on refresh too but
            // nothing is written back to the proxy.
            base.VerticalAngle = ITurnToParameterProxy.getTurnToParameterVerticalAngle(this.ProxyObject).getVerticalAngle();
        }
    }
}
