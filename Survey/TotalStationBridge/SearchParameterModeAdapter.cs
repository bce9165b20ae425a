/*
 * Adapts a driver proxy's search mode to the public SearchMode enum and translates in both
 * directions through the nested SearchModeMap table. At construction and in UpdateFromProxy, the
 * proxy value is mapped back to a key. The Mode setter stores the key in the base and writes the
 * mapped proxy value.
 */
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
    internal class SearchParameterModeAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search.SearchParameterMode, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy>
    {
        private Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy _ProxyObject;

        /// <summary>
        /// Pairs each public SearchMode with its proxy counterpart. Fill adds only TREE and WINDOW,
        /// so any other mode has no entry in this table.
        /// </summary>
        private class SearchModeMap : Brimeto.Brasatec.DriverCommon.MappingTable<SearchModeMap, Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchMode, SearchModeProxy>
        {
            protected override void Fill()
            {
                Add(Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchMode.TREE, SearchModeProxy.TREE);
                Add(Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchMode.WINDOW, SearchModeProxy.WINDOW);
            }
        }

        /// <summary>
        /// The proxy's current mode is mapped to a key inside the base constructor call, before the
        /// body assigns ProxyObject, which is why getSearchParameterMode is static.
        /// </summary>
        public SearchParameterModeAdapter (Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy proxyObject):
            base (
            SearchModeMap.Map.MapValueToKey(getSearchParameterMode(proxyObject).getSearchMode()))
        {
            ProxyObject = proxyObject;
        }

        private static ISearchParameterModeProxy getSearchParameterMode(ISearchParameterProxy searchParameter)
        {
            return ISearchParameterProxy.getSearchParameterMode(searchParameter);
        }
        public Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.ISearchParameterProxy ProxyObject
        {
            get{ return _ProxyObject; }

            private set { _ProxyObject = value; }
        }
        public override Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchMode Mode
        {
            get
            {
                return base.Mode;
            }

            set
            {
                base.Mode = value;
                // Example: setting WINDOW stores WINDOW in the base and then sends
                // SearchModeProxy.WINDOW to the proxy.
                getSearchParameterMode(ProxyObject).setSearchMode(SearchModeMap.Map.MapKeyToValue(value));
            }
        }

        public void UpdateFromProxy()
        {
            // Assigns through base.Mode so that a refresh does not write the mode back to the
            // proxy.
            base.Mode = SearchModeMap.Map.MapValueToKey(getSearchParameterMode(ProxyObject).getSearchMode());
        }
    }
}
