/*
 * Observation giving the measured slope distance of one measurement.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface IDistanceObservation : IObservation
    {
        double SlopeDistance { get; }
    }
}
