/*
 * A calibration result that is itself a trunnion axis error, adding no members.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.Interfaces.Calibration;
    using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

    public interface ICalibrationResultTrunnionAxisError : ICalibrationResult, ITrunnionAxisError
    {
    }
}
