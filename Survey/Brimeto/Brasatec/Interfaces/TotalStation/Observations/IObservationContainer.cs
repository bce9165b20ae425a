namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The observations of one measurement, looked up by their kind.
    /// </summary>
    public interface IObservationContainer
    {
        T GetObservation<T>() where T : IObservation;

        bool HasObservation<T>() where T : IObservation;

        int Count { get; }
    }
}
