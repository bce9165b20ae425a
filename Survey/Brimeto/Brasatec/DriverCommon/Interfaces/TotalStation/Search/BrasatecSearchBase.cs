using System;
using System.Linq;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Abstract class defining common search interface.
    /// </summary>
    public abstract class BrasatecSearchBase : IBrasatecSearch
    {
        #region Private fields

        /// <summary>
        /// Only the SearchState setter writes this field, so every change after construction raises
        /// SearchStateChanged.
        /// </summary>
        private SearchState searchState;
        #endregion

        /// <summary>
        /// Constructor for BrasatecSearchBase class.
        /// </summary>
        protected BrasatecSearchBase()
        {
            // This sets the field directly, so the starting Idle state raises no
            // SearchStateChanged event. At construction no handler could be attached yet anyway.
            searchState = SearchState.Idle;
        }

        #region Events

        /// <summary>
        /// <see cref="IBrasatecSearch.SearchStateChanged"/>
        /// </summary>
        public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        /// <summary>
        /// <see cref="IBrasatecSearch.NewSearchObservations"/>
        /// </summary>
        public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations;

        /// <summary>
        /// Raises event SearchStateChanged.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InvokeSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException. With no
            // subscribers the event is simply not raised.
            var ev = SearchStateChanged;
            if (ev != null)
                ev(sender, e);
        }

        /// <summary>
        /// Method for raising <see cref="NewSearchObservations"/> event.
        /// </summary>
        protected virtual void OnNewSearchObservations(SearchObservationsEventArgs e)
        {
            // Same local-copy pattern as for SearchStateChanged. The sender is always this
            // instance. Derived classes can override this method to change how observations are
            // published.
            var ev = NewSearchObservations;
            if (ev != null)
                ev(this, e);
        }

        /// <summary>
        /// <see cref="IBrasatecSearch.SearchState"/>
        /// </summary>
        public virtual SearchState SearchState
        {
            // The getter returns the stored state without raising anything. Only the protected
            // setter notifies listeners.
            get { return searchState; }
            protected set
            {
                // The field is written before the event is raised, so a handler that reads
                // SearchState sees the new value. Setting the same value again still raises the
                // event, because the setter does not compare old and new values.
                searchState = value;
                InvokeSearchStateChanged(this, new SearchStateChangedEventArgs(value));
            }
        }
        #endregion

        /// <summary>
        /// Overridden in derived classes to return a list of parameter types supported by current search instance.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<SearchParameterType> ListSupportedParameterTypes();

        /// <summary>
        /// Overidden in derived classes to return parameter structure determining values used by search instance when searching.
        /// To make changes to the search use the returned <see cref="ISearchParameter"/> instance.
        /// </summary>
        /// <returns><see cref="ISearchParameter"/> </returns>
        public abstract ISearchParameter CreateParameter(SearchParameterType parameterType);

        /// <summary>
        /// <see cref="IBrasatecSearch.IsSupported"/>
        /// </summary>
        public virtual bool IsSupported(SearchParameterType type)
        {
            // This calls ListSupportedParameterTypes on every check. A derived class that builds
            // that list at a cost pays that cost on each IsSupported call. If the list is empty,
            // every type is reported as unsupported.
            return ListSupportedParameterTypes().Contains(type);
        }

        /// <summary>
        /// <see cref="IBrasatecSearch.IsTargetSupported"/>
        /// </summary>
        public abstract bool IsTargetSupported(ITarget target);
        
        /// <summary>
        /// Searches target by specified parameters. 
        /// </summary>
        /// <param name="parameter"><see cref="ISearchParameter"/> structure with search values.</param>
        public abstract void Search(ISearchParameter parameter);

        /// <summary>
        /// Cancels searching.
        /// </summary>
        public abstract void CancelSearch();

        #region Async support

        /// <summary>
        /// <see cref="IBrasatecSearch.BeginSearch"/>
        /// </summary>
        public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state)
        {
            // The abstract Search is handed to AsyncHelper. Any override in a derived class is
            // therefore what runs, and its result or exception is picked up through EndSearch.
            return AsyncHelper.BeginMethod(Search, parameter, callback, state);
        }

        /// <summary>
        /// <see cref="IBrasatecSearch.BeginSearch"/>
        /// </summary>
        public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback)
        {
            // This overload forwards a null user state, so asyncResult.AsyncState is null for
            // callers who use it.
            return BeginSearch(parameter, callback, null);
        }

        /// <summary>
        /// <see cref="IBrasatecSearch.EndSearch"/>
        /// </summary>
        public virtual void EndSearch(IAsyncResult asyncResult)
        {
            // EndMethod takes only the IAsyncResult, so it must be given a result returned by
            // BeginSearch on this instance.
            AsyncHelper.EndMethod(asyncResult);
            return;
        }

        /// <summary>
        /// <see cref="IBrasatecSearch.BeginCancelSearch"/>
        /// </summary>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback, object state)
        {
            // The same begin/end pattern as BeginSearch, applied to the abstract CancelSearch.
            return AsyncHelper.BeginMethod(CancelSearch, callback, state);
        }

        /// <summary>
        /// <see cref="IBrasatecSearch.BeginCancelSearch"/>
        /// </summary>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback)
        {
            // This overload forwards a null user state, just like the two-argument BeginSearch.
            return BeginCancelSearch(callback, null);
        }

        /// <summary>
        /// <see cref="IBrasatecSearch.EndCancelSearch"/>
        /// </summary>
        public virtual void EndCancelSearch(IAsyncResult asyncResult)
        {
            // Pass the IAsyncResult returned by BeginCancelSearch.
            AsyncHelper.EndMethod(asyncResult);
            return;
        }

        #endregion

        #region IBrasatecInterface Members

        /// <summary>
        /// <see cref="IBrasatecInterface.InterfaceType"/>
        /// </summary>
        public InterfaceType InterfaceType 
        {
            // The value is fixed for every search implementation and is not virtual, so derived
            // classes cannot report another interface type.
            get { return InterfaceTypeTotalStation.Search; }
        }
        #endregion

    }
}
