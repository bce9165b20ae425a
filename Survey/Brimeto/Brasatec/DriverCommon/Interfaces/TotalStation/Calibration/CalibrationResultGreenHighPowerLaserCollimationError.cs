/*
 * Packages a horizontal and vertical angle pair, held by the collimation error base, as a
 * calibration result tagged for the green high power laser.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    public class CalibrationResultGreenHighPowerLaserCollimationError : CollimationErrorBase, ICalibrationResultGreenHighPowerLaserCollimationError
    {
        public CalibrationResultGreenHighPowerLaserCollimationError(double horizontalAngle, double verticalAngle)
            : base(horizontalAngle, verticalAngle)
        {
        }

        public CalibrationResultType CalibrationResultType
        {
            // This tag, not the angle data, separates it from the plain collimation result.
            get { return CalibrationResultTypeTotalStation.GreenHighPowerLaserCollimationError; }
        }
    }
}
