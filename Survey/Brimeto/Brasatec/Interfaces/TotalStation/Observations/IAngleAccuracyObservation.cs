/*
 * Observation with the horizontal and vertical angle accuracies of one measurement.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface IAngleAccuracyObservation : IObservation
    {
        double HorizontalAngleAccuracy { get; }

        double VerticalAngleAccuracy { get; }
    }
}
