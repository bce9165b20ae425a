/*
 * Bridges a proxy-backed multi-target search to the BrasatecMultiTargetSearchBase contract. Three
 * nested listener classes receive callbacks from the proxy, convert each payload into .NET event
 * arguments and pass them to the handler stored on them. The public events hand subscriptions to
 * ListenerBridgeContainer instances, which were built with the proxy's matching add and remove
 * listener methods. SupportedTypes, CreateParameter, Search and CancelSearch check that the sensor
 * is Connected before using the proxy, and throw NotConnectedException if it is not.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace TotalStationBridge
{
    /// <summary>
    /// Search implementation for multi target search.
    /// Listener function implemented by jni
    /// </summary>
    class MultiTargetSearchAdapter : BrasatecMultiTargetSearchBase
    {
        /// <summary>
        /// Handles search state callbacks from the proxy. Its SensorBase and EventHandler are
        /// explicit IListenerBridge members, so this class reaches them only through a cast to that
        /// interface.
        /// </summary>
        private class SearchStateChangedListener : ISearchStateChangedListenerProxy, IListenerBridge<SearchStateChangedEventArgs>
        {
            public SearchStateChangedListener()
            {
            }
            #region IListenerBridge

            SensorBase IListenerBridge<SearchStateChangedEventArgs>.SensorBase { get; set; }

            EventHandler<SearchStateChangedEventArgs> IListenerBridge<SearchStateChangedEventArgs>.EventHandler { get; set; }
            #endregion

            #region SearchStateChangedListenerProxy Overrides

            public override void searchStateChanged(SearchStateChangedEventProxy arg0)
            {
                try
                {
                    // If no handler is stored, the callback is dropped. Exceptions from the state
                    // mapping or from the handler are caught below and do not propagate back into
                    // the proxy callback.
                    if (((IListenerBridge<SearchStateChangedEventArgs>)this).EventHandler != null)
                    { 
                        ((IListenerBridge<SearchStateChangedEventArgs>)this).EventHandler(this, new SearchStateChangedEventArgs(SearchStateMapping.Map.MapValueToKey(arg0.getSearchState())));
                    }
                }
                catch (Exception e)
                {
                    ((IListenerBridge<SearchStateChangedEventArgs>)this).SensorBase.ErrorLog("SearchStateChangedListenerAdapter : Error found in searchStateChanged", e);

                    // After the error is logged through SensorBase, it is also reported to the
                    // shared EventHandlerExceptionNotifier instance so subscribers elsewhere can
                    // react.
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this,e);
                }
            }
            #endregion
        }

        /// <summary>
        /// Handles observation callbacks with the same pattern. The proxy observation is converted
        /// by BrasatecMeasurement.ToObservationContainer before it is wrapped in
        /// SearchObservationsEventArgs.
        /// </summary>
        private class SearchObservationsListener : ISearchObservationsListenerProxy, IListenerBridge<SearchObservationsEventArgs>
        {
            public SearchObservationsListener()
            {
            }
            #region IListenerBridge<SearchObservationsEventArgs>

            SensorBase IListenerBridge<SearchObservationsEventArgs>.SensorBase { get; set; }

            EventHandler<SearchObservationsEventArgs> IListenerBridge<SearchObservationsEventArgs>.EventHandler { get; set; }
            #endregion

            #region SearchObservationsListener Overrides
            public override void observationSearch(SearchObservationsEventProxy arg0)
            {
                try
                {
                    if (((IListenerBridge<SearchObservationsEventArgs>)this).EventHandler != null)
                    {
                        ((IListenerBridge<SearchObservationsEventArgs>)this).EventHandler(this, new SearchObservationsEventArgs(BrasatecMeasurement.ToObservationContainer(arg0.getObservation())));
                    }
                }
                catch (Exception e)
                {
                    ((IListenerBridge<SearchObservationsEventArgs>)this).SensorBase.ErrorLog("SearchObservationsListenerAdapter : Error found in observationSearch ", e);
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, e);
                }
            }
            #endregion
        }

        /// <summary>
        /// Handles progress callbacks with the same pattern. The proxy's progress value is cast to
        /// int, so a fractional value is truncated toward zero; for example, 42.9 becomes 42.
        /// </summary>
        private class SearchProgressListener : ISearchProgressListenerProxy, IListenerBridge<SearchProgressEventArgs>
        {
            public SearchProgressListener()
            {
            }

            #region IListenerBridge<SearchProgressEventArgs>

            SensorBase IListenerBridge<SearchProgressEventArgs>.SensorBase { get; set; }

            EventHandler<SearchProgressEventArgs> IListenerBridge<SearchProgressEventArgs>.EventHandler { get; set; }
            #endregion

            #region SearchProgressListenerProxy Overrides

            public override void searchProgressChanged(SearchProgressEventProxy arg0)
            {
                try
                {
                    if (((IListenerBridge<SearchProgressEventArgs>)this).EventHandler != null)
                    {
                        ((IListenerBridge<SearchProgressEventArgs>)this).EventHandler(this, new SearchProgressEventArgs((int)arg0.getSearchProgress()));
                    }
                }

                catch (Exception e)
                {
                    ((IListenerBridge<SearchProgressEventArgs>)this).SensorBase.ErrorLog("SearchProgressListenerAdapter : Error found in searchProgressChanged ", e);
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, e);
                }
            }
            #endregion
        }

        /// <summary>
        /// Maps the exposed enum SearchState to the com object class SearchStateProxy
        /// </summary>
        private class SearchStateMapping : MappingTable<SearchStateMapping, SearchState, SearchStateProxy>
        {
            /// <summary>
            /// Registers the two state pairs that searchStateChanged uses to translate a proxy
            /// state back into a SearchState.
            /// </summary>
            protected override void Fill()
            {
                Add(SearchState.OffLine, SearchStateProxy.Offline);
                Add(SearchState.OnLine, SearchStateProxy.Online);
            }
        }

        /// <summary>
        /// The sensor whose ConnectionState guards every proxy call. It is also given to each
        /// listener container.
        /// </summary>
        private readonly TotalStationSensor _SensorBase;

        /// <summary>
        /// Obtained once in the constructor. All search operations and listener registrations go
        /// through this object.
        /// </summary>
        private readonly IBrasatecMultiTargetSearchProxy _ProxyObject;


        /// <summary>
        /// Each container pairs one listener type with the proxy's add and remove methods for that
        /// listener kind.
        /// </summary>
        private readonly ListenerBridgeContainer<SearchStateChangedEventArgs, SearchStateChangedListener> _SearchStateChanged;
        private readonly ListenerBridgeContainer<SearchObservationsEventArgs, SearchObservationsListener> _SearchObservationsChanged;
        private readonly ListenerBridgeContainer<SearchProgressEventArgs, SearchProgressListener> _SearchProgressChanged;
   
        /// <summary>
        /// the interface to store the supported types
        /// </summary>
        private List<SearchParameterType> _SupportedTypes;
        
        /// <summary>
        /// constructor 
        /// </summary>
        /// <param name="sensorBase">base sensor class</param>
        /// <param name="proxy">com proxy object interface</param>
        public MultiTargetSearchAdapter(TotalStationSensor sensorBase, IBrasatecInterfaceProxy proxy)
        {
            _SensorBase = sensorBase;

            // Must be assigned before the containers are built, because the method groups passed
            // to them are bound to this proxy instance.
            _ProxyObject = IBrasatecMultiTargetSearchProxy.getBrasatecMultiTargetSearch(proxy);
            
            // The sensor and the proxy's add and remove delegates are passed in, so registering
            // with the proxy is left to the container.
            _SearchStateChanged = new ListenerBridgeContainer<SearchStateChangedEventArgs, SearchStateChangedListener>
                (sensorBase, _ProxyObject.addSearchStateChangedListener, _ProxyObject.removeSearchStateChangedListener);
            
            _SearchObservationsChanged = new ListenerBridgeContainer<SearchObservationsEventArgs, SearchObservationsListener>
                (sensorBase, _ProxyObject.addSearchObservationsListener, _ProxyObject.removeSearchObservationsListener);
            
            _SearchProgressChanged = new ListenerBridgeContainer<SearchProgressEventArgs, SearchProgressListener>
                (sensorBase, _ProxyObject.addSearchProgressListener, _ProxyObject.removeSearchProgressListener);
        }

        #region Search Base Overrides
        /// <summary>
        /// Subscriptions are not stored in a delegate field. They go to the container, which holds
        /// the proxy's add and remove listener methods.
        /// </summary>
        public override event System.EventHandler<SearchStateChangedEventArgs> SearchStateChanged 
        {		
            add
            {
                _SearchStateChanged.Add(value);
            }
            remove
            {
                _SearchStateChanged.Remove(value);
            }
        }
        
        /// <summary>
        /// Observation subscriptions are routed through their own container, in the same way as the
        /// state event.
        /// </summary>
        public override event System.EventHandler<SearchObservationsEventArgs> NewSearchObservations 
        {		
            add
            {
                _SearchObservationsChanged.Add(value);
            }
            remove
            {
                _SearchObservationsChanged.Remove(value);
            }
        }
        
        /// <summary>
        /// Progress subscriptions are routed through their own container, in the same way as the
        /// state event.
        /// </summary>
        public override event System.EventHandler<SearchProgressEventArgs> NewSearchProgress 
        {		
            add
            {
                _SearchProgressChanged.Add(value);
            }
            remove
            {
                _SearchProgressChanged.Remove(value);
            }
        }

        protected override IEnumerable<SearchParameterType> SupportedTypes
        {
            get
            {
                // The connection check runs on every read, so even a cached list is not returned
                // while the sensor is disconnected.
                if(((SensorBase)_SensorBase).ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }

                // The list is filled lazily on the first connected read. Nothing in this class
                // resets it afterward, so later reads return the same list without querying the
                // proxy.
                if(_SupportedTypes != null)
                {
                    return _SupportedTypes;
                }

                else
                {
                    // Each proxy type is converted through
                    // TotalStationSearch.SearchParameterTypeMap. An empty vector produces an empty
                    // list, which is cached just like a full one.
                    SearchParameterTypeVector proxies = _ProxyObject.listSupportedSearchParameterTypes();

                    _SupportedTypes = new List<SearchParameterType>();

                    foreach (SearchParameterTypeProxy proxy in proxies)
                    {
                        _SupportedTypes.Add(TotalStationSearch.SearchParameterTypeMap.Map.MapValueToKey(proxy));
                    }

                    return _SupportedTypes;
                }

            }

        }

        public override ISearchParameter CreateParameter(SearchParameterType parameterType)
        {
            if(((SensorBase)_SensorBase).ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            
            // The parameter proxy is fetched before the switch. An unsupported type therefore
            // still reaches the mapping and getParameter before the exception is thrown.
            ISearchParameterProxy SearchParameterProxy = _ProxyObject.getParameter(TotalStationSearch.SearchParameterTypeMap.Map.MapKeyToValue(parameterType));

            // Each supported type gets its own adapter wrapping the fetched proxy. Five types are
            // handled here.
            switch (parameterType)
            {
                case SearchParameterType.RelativeAngles:
                    return new SearchParameterRelativeAnglesAdapter(SearchParameterProxy);
                case SearchParameterType.HorizontalAngle:
                    return new SearchParameterHorizontalAngleAdapter(SearchParameterProxy);
                case SearchParameterType.AbsoluteAngles:
                    return new SearchParameterAbsoluteAnglesAdapter(SearchParameterProxy);
                case SearchParameterType.Mode:
                    return new SearchParameterModeAdapter(SearchParameterProxy);
                case SearchParameterType.View:
                    return new SearchParameterViewAdapter(SearchParameterProxy);
                default:
                    // Any other SearchParameterType value is rejected.
                    throw new ArgumentOutOfRangeException();

            }
           
        }

        public override void Search(IEnumerable<ISearchParameter> parameter)
        {
            if(((SensorBase)_SensorBase).ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            
            // Parameters are validated while this vector is built. A bad element anywhere in the
            // sequence throws before the proxy's search is called.
            SearchParameterVector proxies = new SearchParameterVector();

            // The as cast yields null both for objects that do not hold a proxy and for null
            // elements, and both are rejected below. A null sequence makes Select throw
            // ArgumentNullException.
            foreach (IProxyObjectHolder<ISearchParameterProxy> param in parameter.Select(x =>  x as IProxyObjectHolder<ISearchParameterProxy>))
            {
                if (param == null)
                {
                    throw new System.ArgumentException("Parameter object is not a valid proxy object", "parameter");
                }

                proxies.Add(param.ProxyObject);
            }

            // An empty parameter sequence reaches this point and passes an empty vector to the
            // proxy.
            _ProxyObject.search(proxies);

        }

        public override void CancelSearch()
        {
            if(((SensorBase)_SensorBase).ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            
            // Cancellation is forwarded to the proxy only after the same connection check used by
            // the other operations.
            _ProxyObject.cancelSearch();
        }

        
        
        #endregion

    }
}
