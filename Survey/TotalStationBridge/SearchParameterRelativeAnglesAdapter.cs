/*
 * Binds a relative-angle search parameter to its driver proxy. The proxy's vertical and horizontal
 * limits go to the base constructor, and the two current angles are then copied from the proxy.
 * The HorizontalAngle and VerticalAngle setters update the base and then forward the value.
 * UpdateFromProxy refreshes both angles from the proxy.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;

using Brimeto.Brasatec.Interfaces;

using Brimeto.Brasatec.DriverProxy.Common.Helper;

namespace TotalStationBridge
{
    internal class SearchParameterRelativeAnglesAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search.SearchParameterRelativeAngles, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy>
    {
        private Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy _ProxyObject;

        /// <summary>
        /// The limits are passed as vertical minimum, vertical maximum, horizontal minimum and
        /// horizontal maximum. All four are doubles, so the compiler cannot catch a reordering of
        /// these arguments.
        /// </summary>
        public SearchParameterRelativeAnglesAdapter (Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy proxyObject):
            base (
            getSearchParameterRelativeAngles(proxyObject).getVerticalAngleMinimum(),
            getSearchParameterRelativeAngles(proxyObject).getVerticalAngleMaximum(),
            getSearchParameterRelativeAngles(proxyObject).getHorizontalAngleMinimum(),
            getSearchParameterRelativeAngles(proxyObject).getHorizontalAngleMaximum()
            )
        {
            // The current angles are loaded from the proxy here through UpdateFromProxy.
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        private static Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterRelativeAnglesProxy getSearchParameterRelativeAngles(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy searchParameter)
        {
            return Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy.getSearchParameterRelativeAngles(searchParameter);
        }
        public Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy ProxyObject
        {
            get{ return _ProxyObject; }

            private set { _ProxyObject = value; }
        }
        public override double HorizontalAngle
        {
            get
            {
                return base.HorizontalAngle;
            }

            set
            {
                // Base first, then proxy. If the base setter throws, the proxy keeps its previous
                // horizontal angle.
                base.HorizontalAngle = value;
                getSearchParameterRelativeAngles(ProxyObject).setHorizontalAngle(value);
            }
        }
        public override double VerticalAngle
        {
            get
            {
                return base.VerticalAngle;
            }

            set
            {
                // Same order as the horizontal setter: a value the base rejects never reaches the
                // proxy.
                base.VerticalAngle = value;
                getSearchParameterRelativeAngles(ProxyObject).setVerticalAngle(value);
            }
        }

        public void UpdateFromProxy()
        {
            // Reads both angles into base directly, so the overridden setters do not echo them
            // back to the proxy.
            base.HorizontalAngle = getSearchParameterRelativeAngles(this.ProxyObject).getHorizontalAngle();
            base.VerticalAngle = getSearchParameterRelativeAngles(this.ProxyObject).getVerticalAngle();
        }
    }
}
