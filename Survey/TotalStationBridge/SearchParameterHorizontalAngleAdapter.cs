/*
 * Keeps a horizontal-angle search parameter in step with its driver proxy. The base is built with
 * the proxy's minimum and maximum, and UpdateFromProxy then pulls in the current angle. The
 * HorizontalAngle setter pushes each new value to the proxy after it updates the base.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;

using Brimeto.Brasatec.DriverProxy.Common.Helper;

namespace TotalStationBridge
{
    internal class SearchParameterHorizontalAngleAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search.SearchParameterHorizontalAngle, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy>
    {
        private Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy _ProxyObject;

        public SearchParameterHorizontalAngleAdapter (Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy proxyObject):
            base (
                getSearchParameterHorizontalAngle(proxyObject).getHorizontalAngleMinimum(), 
                getSearchParameterHorizontalAngle(proxyObject).getHorizontalAngleMaximum()
                )
        {
            ProxyObject = proxyObject;
            // Must run after ProxyObject is assigned, because UpdateFromProxy reads through that
            // property. Calling it earlier would read through an unset property.
            UpdateFromProxy();
        }

        private static Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterHorizontalAngleProxy getSearchParameterHorizontalAngle(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy searchParameter)
        {
            return Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy.getSearchParameterHorizontalAngle(searchParameter);
        }

        public override double HorizontalAngle
        {
            get
            {
                return base.HorizontalAngle;
            }

            set
            {
                // The base is updated before the proxy, so a failing base setter stops the value
                // from reaching the proxy.
                base.HorizontalAngle = value;
                getSearchParameterHorizontalAngle(ProxyObject).setHorizontalAngle(value);
            }
        }
        public Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy ProxyObject
        {
            get{ return _ProxyObject; }

            private set { _ProxyObject = value; }
        }

        public void UpdateFromProxy()
        {
            // Assigns through base, not through the overridden setter, so refreshing does not send
            // the value straight back to the proxy.
            base.HorizontalAngle = getSearchParameterHorizontalAngle(this.ProxyObject).getHorizontalAngle();
        }
    }
}
