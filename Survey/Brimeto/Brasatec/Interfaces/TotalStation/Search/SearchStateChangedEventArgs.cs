namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    using System;

    /// <summary>
    /// Change of the <see cref="SearchState">state</see> of a search.
    /// </summary>
    public class SearchStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initialize a new instance of the <see cref="SearchStateChangedEventArgs"/>.
        /// </summary>
        /// <param name="state">The new <see cref="SearchState">state</see>.</param>
        public SearchStateChangedEventArgs(SearchState state)
        {
            // The state is set once and cannot change after the event is raised.
            SearchState = state;
        }


        #region Public Properties

        /// <summary>
        /// The new <see cref="SearchState">state</see>.
        /// </summary>
        public SearchState SearchState { get; private set; }

        #endregion


    }
}
