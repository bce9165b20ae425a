/*
 * Stated total station accuracies: horizontal and vertical angle accuracy, and EDM accuracy given
 * as an addition constant and a scale factor.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.InstrumentAccuracies
{
    public interface IInstrumentAccuracyTotalStation
    {
        double HorizontalAngleAccuracy { get; }

        double VerticalAngleAccuracy { get; }

        double EDMAccuracyAdditionConstant { get; }

        double EDMAccuracyScaleFactor { get; }
    }
}
