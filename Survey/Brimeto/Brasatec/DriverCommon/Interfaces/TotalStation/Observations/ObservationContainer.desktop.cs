using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Provides an implementation of <see cref="IObservationContainer"/>
    /// </summary>
    public class ObservationContainer : IObservationContainer
    {
        private readonly List<IObservation> _list;

        /// <summary>
        /// Constructor
        /// </summary>
        public ObservationContainer(IEnumerable<IObservation> observations)
        {
            // Copies the sequence once, so later changes to the caller's collection do not show
            // here; a null argument throws here.
            _list = new List<IObservation>(observations);
        }

		/// <summary>
		/// Gets a specific observation of the result
		/// </summary>
        /// <typeparam name="T">The type of observation to retrieve.</typeparam>
		/// <returns>A specific observation of the result</returns>
		public T GetObservation<T>() where T : IObservation
		{
            // Returns the first match in the order supplied, so with duplicates of one kind the
            // earlier one wins; a base type matches any derived observation.
            foreach (var observation in _list)
            {
                if (observation is T)
                {
                    return (T)observation;
                }
            }

		    // Nothing found gives null for reference or interface types, so callers should test
		    // HasObservation or check for null.
		    return default(T);
		}

        /// <summary>
        /// Gets a flag indicating whether the result set has a spacial observation of type T
        /// </summary>
        /// <typeparam name="T">The type of observation to search for</typeparam>
        /// <returns>Returns a flag indicating whether the result set has an observation of type T</returns>
        public bool HasObservation<T>() where T:IObservation
        {
            // Unlike GetObservation, this skips null entries, because OfType only yields non-null
            // items.
            return _list.OfType<T>().Any();
        }

        /// <summary>
        /// Gets the count of observations in the container
        /// </summary>
        public int Count
        {
            get { return _list.Count; }
        }
    }
}
