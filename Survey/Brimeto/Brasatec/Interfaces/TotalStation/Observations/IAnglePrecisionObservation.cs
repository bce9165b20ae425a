/*
 * Observation with the horizontal and vertical angle precisions of one measurement.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface IAnglePrecisionObservation : IObservation
    {
        double HorizontalAnglePrecision { get; }

        double VerticalAnglePrecision { get; }
    }
}
