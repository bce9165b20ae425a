/*
 * Event data for a search result. The constructor refuses a null observation, so GetObservation
 * never returns null.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System;

    public class SearchObservationsEventArgs : EventArgs
    {
        private readonly IObservationContainer observation;

        public SearchObservationsEventArgs(IObservationContainer observation)
        {
            if (observation == null)
                throw new ArgumentNullException("measurement");

            this.observation = observation;
        }

        /// <summary>
        /// Returns the same instance given at construction.
        /// </summary>
        public IObservationContainer GetObservation() { return this.observation; }
    }
}
