/*
 * A calibration result that gives separate autofocus offsets for face one and face two.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.Interfaces.Calibration;

    public interface ICalibrationResultAutoFocusOffset : ICalibrationResult
    {
        double OffsetFace1 { get; }

        double OffsetFace2 { get; }
    }
}
