/*
 * Mirrors an absolute-angle search parameter held by a driver proxy. Values are read from the
 * proxy into the base class at construction and in UpdateFromProxy. Each property setter writes to
 * the base first and then to the proxy. The proxy's absolute-angles view is reached by calling the
 * static helper getSearchParameterAbsoluteAngles on every access, and no view is cached in this
 * class.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;

using Brimeto.Brasatec.DriverProxy.Common.Helper;

namespace TotalStationBridge
{
    internal class SearchParameterAbsoluteAnglesAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search.SearchParameterAbsoluteAngles, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy>
    {
        private Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy _ProxyObject;

        /// <summary>
        /// The base constructor receives the proxy's start, stop and vertical angles, so the cached
        /// values match the proxy before ProxyObject is assigned. These arguments are evaluated
        /// before the body runs, which is why the helper they call must be static.
        /// </summary>
        public SearchParameterAbsoluteAnglesAdapter (Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy proxyObject):
            base (
            getSearchParameterAbsoluteAngles(proxyObject).getHorizontalStartAngle(),
            getSearchParameterAbsoluteAngles(proxyObject).getHorizontalStopAngle(),
            getSearchParameterAbsoluteAngles(proxyObject).getVerticalAngle())
        {
            ProxyObject = proxyObject;
        }

        public override double HorizontalStartAngle
        {
            get
            {
                return base.HorizontalStartAngle;
            }

            set
            {
                // The base is set first. If the base setter throws, the proxy keeps its old value.
                // If the proxy call throws, the base already holds the new value.
                base.HorizontalStartAngle = value;
                getSearchParameterAbsoluteAngles(ProxyObject).setHorizontalStartAngle(value);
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
                base.VerticalAngle = value;
                getSearchParameterAbsoluteAngles(ProxyObject).setVerticalAngle(value);
            }
        }

        public override double HorizontalStopAngle
        {
            get
            {
                return base.HorizontalStopAngle;
            }

            set
            {
                base.HorizontalStopAngle = value;
                getSearchParameterAbsoluteAngles(ProxyObject).setHorizontalStopAngle(value);
            }
        }

        private static Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterAbsoluteAnglesProxy getSearchParameterAbsoluteAngles(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy searchParameter)
        {
            return Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy.getSearchParameterAbsoluteAngles(searchParameter);
        }

        public Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy ProxyObject
        {
            get{ return _ProxyObject; }

            private set { _ProxyObject = value; }
        }

        public void UpdateFromProxy()
        {
            // Assigns through base rather than through the overridden properties, so a refresh
            // from the proxy does not write the same values back to it.
            base.HorizontalStartAngle = getSearchParameterAbsoluteAngles(this.ProxyObject).getHorizontalStartAngle();
            base.HorizontalStopAngle = getSearchParameterAbsoluteAngles(this.ProxyObject).getHorizontalStopAngle();
            base.VerticalAngle = getSearchParameterAbsoluteAngles(this.ProxyObject).getVerticalAngle();
        }
    }
}
