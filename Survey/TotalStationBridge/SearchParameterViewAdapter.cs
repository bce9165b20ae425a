/*
 * Wraps a search parameter proxy as a SearchParameterView and keeps the base View value in step
 * with the proxy's view setting. The constructor seeds the base value from the proxy. The View
 * setter writes the new value to both the base and the proxy. UpdateFromProxy re-reads the proxy
 * into the base without writing anything back.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace TotalStationBridge
{
    /// <summary>
    /// Search parameter view class that wraps SearchParameterViewProxy.
    /// Needed for setting the function content. 
    /// </summary>
    class SearchParameterViewAdapter : SearchParameterView, IProxyObjectHolder<ISearchParameterProxy>
    {
        /// <summary>
        /// Translates between the two exposed view options and their proxy counterparts, in both
        /// directions.
        /// </summary>
        private class SearchViewMapping
            : MappingTable<SearchViewMapping,SearchView,SearchViewProxy>
        {
            protected override void Fill()
            {
                Add(SearchView.SystemHorizontalAndVertical, SearchViewProxy.HorizontalAndVertical);
                Add(SearchView.Face1HorizontalAndAngular, SearchViewProxy.HorizontalAndAngular);
            }
        }
        
        private ISearchParameterProxy _ProxyObject;

        private static ISearchParameterViewProxy GetSearchParameterView(ISearchParameterProxy proxy)
        {
            return ISearchParameterProxy.getSearchParameterView(proxy);    
        }
        
        
        /// <summary>
        /// The base constructor runs before ProxyObject is assigned, so the initial view is read
        /// from the constructor argument.
        /// </summary>
        public SearchParameterViewAdapter(ISearchParameterProxy proxyObject)
            : base(SearchViewMapping.Map.MapValueToKey(GetSearchParameterView(proxyObject).getSearchView()))
        {
            ProxyObject = proxyObject;
        }
        
        #region SearchParameterView Overrider

        public override SearchView View 
        { 
            get
            {
                return base.View;
            }
            
            set
            {
                // The local value is stored first, then mapped and pushed to the proxy.
                base.View = value;
                
                GetSearchParameterView(ProxyObject).setSearchView(SearchViewMapping.Map.MapKeyToValue(value));
            }
        }
        #endregion
        
        #region IProxyObjectHolder

        public ISearchParameterProxy ProxyObject 
        {
            get 
            {
                return _ProxyObject;
            }
            private set
            {
                _ProxyObject = value;
            }

        }

        /// <summary>
        /// Assigns base.View directly instead of going through the overridden setter, so the proxy
        /// is not written back to.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.View = SearchViewMapping.Map.MapValueToKey(GetSearchParameterView(ProxyObject).getSearchView());
        }

        #endregion

 
    }
}
