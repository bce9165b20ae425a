/*
 * Observation giving the tilt across and along the telescope during a measurement.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface ITiltObservation : IObservation
    {
        double Trunnion { get; }

        double Sighting { get; }
    }
}
