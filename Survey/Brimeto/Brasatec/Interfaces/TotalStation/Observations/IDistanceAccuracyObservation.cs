/*
 * Observation giving the accuracy of the measured slope distance.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface IDistanceAccuracyObservation : IObservation
    {
        double SlopeDistanceAccuracy { get; }
    }
}
