/*
 * Multi-target search passes several created parameters to one Search call, unlike the
 * single-parameter search; SearchState and its event report the state, NewSearchObservations
 * delivers observations, and NewSearchProgress reports progress.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

    /// <summary>
    /// Searches all targets in view with several parameters at once, reporting its progress.
    /// </summary>
    public interface IBrasatecMultiTargetSearch : IBrasatecInterface
    {
        SearchState SearchState { get; }

        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;

        event EventHandler<SearchProgressEventArgs> NewSearchProgress;

        IEnumerable<SearchParameterType> ListSupportedParameterTypes();

        bool IsSupported(SearchParameterType type);

        /// <summary>
        /// Creates a parameter object of the given type, to be filled in before it is passed to
        /// Search.
        /// </summary>
        ISearchParameter CreateParameter(SearchParameterType parameterType);

        void Search(IEnumerable<ISearchParameter> parameter);

        void CancelSearch();
    }
}
