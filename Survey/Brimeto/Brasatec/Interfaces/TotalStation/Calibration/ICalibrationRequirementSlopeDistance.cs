/*
 * A calibration requirement that bounds the slope distance by a minimum and a maximum.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.Interfaces.Calibration;

    public interface ICalibrationRequirementSlopeDistance : ICalibrationRequirement
    {
        double SlopeDistanceMin { get; }

        double SlopeDistanceMax { get; }
    }
}
