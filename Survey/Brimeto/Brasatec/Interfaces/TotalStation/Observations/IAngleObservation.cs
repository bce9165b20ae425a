/*
 * Observation that holds the measured angles as a SphericalAngles value.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface IAngleObservation : IObservation
    {
        SphericalAngles Angles { get; }
    }
}
