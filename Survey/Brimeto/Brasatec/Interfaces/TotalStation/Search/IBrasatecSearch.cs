/*
 * Single-target search checks parameter and target support, creates one parameter and passes it to
 * Search; SearchState with its event reports the state, NewSearchObservations delivers
 * observations, and CancelSearch stops the search.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

    /// <summary>
    /// Searches the target within a window and reports where it was found.
    /// </summary>
    public interface IBrasatecSearch : IBrasatecInterface
    {
        SearchState SearchState { get; }

        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;

        IEnumerable<SearchParameterType> ListSupportedParameterTypes();

        bool IsSupported(SearchParameterType type);

        ISearchParameter CreateParameter(SearchParameterType parameterType);

        /// <summary>
        /// Checks whether the given target can be searched for.
        /// </summary>
        bool IsTargetSupported(ITarget target);

        void Search(ISearchParameter parameter);

        void CancelSearch();
    }
}
