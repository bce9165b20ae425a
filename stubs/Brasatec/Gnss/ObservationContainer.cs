// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.Core.Portable
{
    /// <summary>
    /// One epoch's observations, each under its type.
    /// </summary>
    public interface IObservationContainer
    {
        bool HasObservation<T>(ObservationType observationType);

        T GetObservation<T>(ObservationType observationType);
    }

    internal class ObservationContainer : IObservationContainer
    {
        private readonly Dictionary<ObservationType, object> observations = new Dictionary<ObservationType, object>();

        public void Add(ObservationType observationType, object observation)
        {
            observations[observationType] = observation;
        }

        public bool HasObservation<T>(ObservationType observationType)
        {
            object observation;
            return observations.TryGetValue(observationType, out observation) && observation is T;
        }

        public T GetObservation<T>(ObservationType observationType)
        {
            return (T)observations[observationType];
        }
    }
}
