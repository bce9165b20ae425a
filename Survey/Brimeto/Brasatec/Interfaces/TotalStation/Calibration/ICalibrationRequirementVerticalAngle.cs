/*
 * A calibration requirement that bounds the vertical angle by a minimum and a maximum.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.Interfaces.Calibration;

    public interface ICalibrationRequirementVerticalAngle : ICalibrationRequirement
    {
        double VerticalAngleMin { get; }

        double VerticalAngleMax { get; }
    }
}
