using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Defines the base implementation for all interfaces implementing the search behavior.
    /// </summary>
    public abstract class BrasatecMultiTargetSearchBase : IBrasatecInterface, IBrasatecMultiTargetSearch
    {
        #region Interface requirent

        /// <summary>
        /// Holds the current search state.
        /// Is processed when the no command style execution.
        /// </summary>
        private SearchState m_SearchState = SearchState.StateNone;

        /// <summary>
        /// Holds a reference to the registered eventhandler.
        /// </summary>
        private EventHandler<SearchStateChangedEventArgs> _searchStateChanged;

        /// <summary>
        /// Holds a reference to the registered eventhandler.
        /// </summary>
        private EventHandler<SearchObservationsEventArgs> _searchObservations;

        /// <summary>
        /// Holds a reference to the registered eventhandler.
        /// </summary>
        private EventHandler<SearchProgressEventArgs> _searchProgress;

        /// <summary>
        /// Passes the event through the interface.
        /// 
        /// Representing the change of state in the search process
        /// </summary>
        public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged
        {
            // Lock-free subscription: the new delegate is built from a snapshot and published only
            // if the field still holds that snapshot. If another thread changed the field in
            // between, the loop retries with the newer value, so concurrent subscriptions are not
            // lost.
            add
            {
                EventHandler<SearchStateChangedEventArgs> oldHandler;
                EventHandler<SearchStateChangedEventArgs> currentHandler = _searchStateChanged;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<SearchStateChangedEventArgs> newHandler =
                        oldHandler + value;
                    // CompareExchange returns the value the field held before the call; if that
                    // equals oldHandler, the swap took place and the loop ends.
                    currentHandler = System.Threading.Interlocked.
                        CompareExchange(ref _searchStateChanged, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            // Removal uses the same compare-and-retry loop as add. Removing a handler that was
            // never added leaves the delegate unchanged, and removing the last handler sets the
            // field to null.
            remove
            {
                EventHandler<SearchStateChangedEventArgs> oldHandler;
                EventHandler<SearchStateChangedEventArgs> currentHandler = _searchStateChanged;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<SearchStateChangedEventArgs> newHandler =
                        oldHandler - value;
                    currentHandler = System.Threading.Interlocked.
                        CompareExchange(ref _searchStateChanged, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }

        /// <summary>
        /// Passes the event through the interface.
        /// 
        /// Representing the arrival of new observations from the multi target search.
        /// Multi target observations are targets with codes.
        /// </summary>
        public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations
        {
            // Same lock-free add loop as SearchStateChanged, so subscriptions made concurrently
            // with a running search are not overwritten.
            add
            {
                EventHandler<SearchObservationsEventArgs> oldHandler;
                EventHandler<SearchObservationsEventArgs> currentHandler = _searchObservations;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<SearchObservationsEventArgs> newHandler =
                        oldHandler + value;
                    currentHandler = System.Threading.Interlocked.
                        CompareExchange(ref _searchObservations, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            remove
            {
                EventHandler<SearchObservationsEventArgs> oldHandler;
                EventHandler<SearchObservationsEventArgs> currentHandler = _searchObservations;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<SearchObservationsEventArgs> newHandler =
                        oldHandler - value;
                    currentHandler = System.Threading.Interlocked.
                        CompareExchange(ref _searchObservations, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }

        /// <summary>
        /// Passes the event through the interface.
        /// 
        /// Representing the progress in percent of the instruments search.
        /// </summary>
        public virtual event EventHandler<SearchProgressEventArgs> NewSearchProgress
        {
            // Same lock-free add loop as the other events; it keeps progress subscribers intact
            // under concurrent add and remove.
            add
            {
                EventHandler<SearchProgressEventArgs> oldHandler;
                EventHandler<SearchProgressEventArgs> currentHandler = _searchProgress;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<SearchProgressEventArgs> newHandler =
                        oldHandler + value;
                    currentHandler = System.Threading.Interlocked.
                        CompareExchange(ref _searchProgress, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            remove
            {
                EventHandler<SearchProgressEventArgs> oldHandler;
                EventHandler<SearchProgressEventArgs> currentHandler = _searchProgress;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler<SearchProgressEventArgs> newHandler =
                        oldHandler - value;
                    currentHandler = System.Threading.Interlocked.
                        CompareExchange(ref _searchProgress, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }
        /// <summary>
        /// Passes the configured search state through the interface.
        /// Raises the requered eventhandler.
        /// </summary>
        public SearchState SearchState
        {
            get { return m_SearchState; }
            protected set
            {
                // The state is stored before handlers run, so a handler that reads SearchState
                // sees the new value. The event is raised on every set, even when the value did
                // not change.
                m_SearchState = value;
                // The field is read twice here, once in the null check and once in the call; a
                // concurrent removal of the last handler between the two reads can leave it null
                // at the call.
                if (_searchStateChanged != null) _searchStateChanged(this, new SearchStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Raises the NewSearchObservations event - is also called by the interface method.
        /// 
        /// Fires the event NewSearchObservations.
        /// </summary>
        /// <param name="e">The events parameter</param>
        protected virtual void OnNewSearchObservations(SearchObservationsEventArgs e)
        {
            // Copying into a local means a handler removed on another thread after the null check
            // cannot turn the call into a null invocation.
            EventHandler<SearchObservationsEventArgs> temp = _searchObservations;
            if (temp != null)
            {
                // Handlers run synchronously on the caller's thread; an exception thrown by a
                // handler propagates to the caller and skips any remaining handlers.
                temp(this, e);
            }
        }

        /// <summary>
        /// Raises the NewSearchProgress event - is also called by the interface method.
        /// 
        /// Fires the event NewSearchProgress.
        /// </summary>
        /// <param name="e">The events parameter</param>
        protected virtual void OnNewSearchProgress(SearchProgressEventArgs e)
        {
            // Same local-copy pattern as OnNewSearchObservations, so the null check and the call
            // see the same delegate.
            EventHandler<SearchProgressEventArgs> temp = _searchProgress;
            if (temp != null)
            {
                temp(this, e);
            }
        }

        #endregion

        #region IBrasatecSearch Members

        /// <summary>
        /// Lists all supported search parameter types.
        /// </summary>
        /// <value>The types.</value>
        protected abstract IEnumerable<SearchParameterType> SupportedTypes { get; }

        /// <summary>
        /// Lists all supported search parameter types.
        /// </summary>
        /// <returns>The supported search parameter types.</returns>
        public virtual IEnumerable<SearchParameterType> ListSupportedParameterTypes()
        {
            // Returns the derived class's sequence itself; callers see whatever that sequence
            // yields each time it is enumerated.
            return SupportedTypes;
        }

        /// <summary>
        /// Creates the search parameter with the specified type.
        /// </summary>
        /// <param name="parameterType">Type of the parameter.</param>
        /// <returns>The created search parameter.</returns>
        public abstract ISearchParameter CreateParameter(SearchParameterType parameterType);

        /// <summary>
        /// Gets the specified parameter type supported.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>True if the type is supported.</returns>
        public virtual bool IsSupported(SearchParameterType type)
        {
            // Enumerates SupportedTypes on every call, so the result follows the derived class's
            // current list.
            return SupportedTypes.Contains(type);
        }

        #endregion

        #region IBrasatecMultiTargetSearch Members

        /// <summary>
        /// Starts a search of prisms continually until the CancelSearch method is invoked.
        /// Fires the SearchStateChanged event with every changing of the search state.
        /// Fires the NewSearchObservations event on every new observation arriving of the search.
        /// Fires the SearchProgress event with every new search progress in percent.
        /// Blocks the method for the period of the search, until cancel search is initiated.
        /// </summary>
        /// <remarks>
        /// The search parameters view and code size are part of the target.
        /// </remarks>
        /// <param name="parameter">A collection search parameters defining the area and behavior of the search</param>
        /// <exception cref="ArgumentNullException">If the given search parameters item is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If the given ImagingSearch type is not supported.</exception>
        /// <exception cref="NotSupportedException">If the search is not supported.</exception>
        public abstract void Search(IEnumerable<ISearchParameter> parameter);

        /// <summary>
        /// Cancels ImagingSearch, stops motor and releases EDM.
        ///
        /// The lock on the marshalling central is released and the instruments operation continues automatically
        /// 
        /// </summary>
        public abstract void CancelSearch();

        #endregion

        #region IBrasatecBase Members

        #region Async Methods

        /// <summary>
        /// Starts the search on the total station.
        /// The method returns immediately and takes the observations asynchronously.
        /// Fires the SearchStateChanged event with every changing of the search state.
        /// Fires the NewSearchObservations event on every new observation arriving of the search.
        /// Fires the SearchProgress event with every new search progress in percent.
        /// </summary>
        /// <param name="parameter">A collection search parameters defining the area and behavior of the search</param>
        /// <param name="callback">If the method is to be executed asynchronously the callback must be providing an invokeable object</param>
        /// <param name="state">This allows the creator of the asynchronous action to hand something remarkable with the transaction</param>
        /// <returns>An async result</returns>
        /// <exception cref="ArgumentNullException">If the given search parameters item is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If the given ImagingSearch type is not supported.</exception>
        /// <exception cref="NotSupportedException">If the search is not supported.</exception>
        public virtual IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter,
                                AsyncCallback callback, object state)
        {
            // Runs the blocking Search through AsyncHelper, so the search continues after this
            // call returns. The matching EndSearch has to be called to observe any exception the
            // search raised.
            return AsyncHelper.BeginMethod<IEnumerable<ISearchParameter>>(Search,
                                parameter, callback, state);
        }

        /// <summary>
        /// Starts the search on the total station.
        /// The method returns immediately and takes the observations asynchronously.
        /// Fires the SearchStateChanged event with every changing of the search state.
        /// Fires the NewSearchObservations event on every new observation arriving of the search.
        /// Fires the SearchProgress event with every new search progress in percent.
        /// </summary>
        /// <param name="parameter">A collection search parameters defining the area and behavior of the search</param>
        /// <param name="callback">If the method is to be executed asynchronously the callback must be providing an invokeable object</param>
        /// <returns>An async result</returns>
        /// <exception cref="ArgumentNullException">If the given search parameters item is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If the given ImagingSearch type is not supported.</exception>
        /// <exception cref="NotSupportedException">If the search is not supported.</exception>
        public virtual IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter,
                                AsyncCallback callback)
        {
            // A null state is passed on, so the callback receives no user object.
            return BeginSearch(parameter, callback, null);
        }

        /// <summary>
        /// Expects the AsyncResult.
        /// Blocks until the brasatec method finished the process
        /// and finally delivers an exception, if one occurred.
        /// 
        /// Must be always executed.
        /// </summary>
        /// <param name="asyncResult">As returned from the BeginSearch method.</param>
        /// <exception cref="Exception">The general exception with InnerException, divided by data type</exception>
        public virtual void EndSearch(IAsyncResult asyncResult)
        {
            // Blocks until the search ends, which for a continual search means until CancelSearch
            // has completed it.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Starts canceling the search at the total station.
        /// The method returns immediately.
        /// </summary>
        /// <param name="callback">If the method is to be executed asynchronously the callback must be providing an invokeable object</param>
        /// <param name="state">This allows the creator of the asynchronous action to hand something remarkable with the transaction</param>
        /// <returns>An async result</returns>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback, object state)
        {
            // Cancellation goes through the same helper, so a cancel can be issued from a thread
            // other than the one waiting on EndSearch.
            return AsyncHelper.BeginMethod(CancelSearch, callback, state);
        }

        /// <summary>
        /// Starts canceling the search at the total station.
        /// The method returns immediately.
        /// </summary>
        /// <param name="callback">If the method is to be executed asynchronously the callback must be providing an invokeable object</param>
        /// <returns>An async result</returns>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback)
        {
            // A null state is passed on, as in BeginSearch.
            return BeginCancelSearch(callback, null);
        }

        /// <summary>
        /// Expects the AsyncResult.
        /// Blocks until the brasatec method finished the process
        /// and finally delivers an exception, if one occurred.
        /// 
        /// Must be always executed.
        /// </summary>
        /// <param name="asyncResult">As returned from the BeginCancelSearch method.</param>
        /// <exception cref="Exception">The general exception with InnerException, divided by data type</exception>
        public virtual void EndCancelSearch(IAsyncResult asyncResult)
        {
            // Blocks until CancelSearch returns and rethrows any failure it raised.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        /// <summary>
        /// Exposes the interface type.
        /// </summary>
        /// <value>The multi target search interface type.</value>
        public InterfaceType InterfaceType
        {
            // Always reports the multi target search type, whichever derived class is in use.
            get { return InterfaceTypeTotalStation.MultiTargetSearch; }
        }

        #endregion
    }
}
