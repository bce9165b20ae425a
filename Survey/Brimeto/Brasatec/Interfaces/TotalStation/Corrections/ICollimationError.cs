/*
 * An instrument error with horizontal and vertical angle components for collimation.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    public interface ICollimationError : IInstrumentError
    {
        double HorizontalAngle { get; }

        double VerticalAngle { get; }
    }
}
