/*
 * Observation giving the precision of the measured slope distance.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface IDistancePrecisionObservation : IObservation
    {
        double SlopeDistancePrecision { get; }
    }
}
