/*
 * Observation giving the directional precision of one measurement.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface IDirectionalPrecisionObservation : IObservation
    {
        double DirectionalPrecision { get; }
    }
}
