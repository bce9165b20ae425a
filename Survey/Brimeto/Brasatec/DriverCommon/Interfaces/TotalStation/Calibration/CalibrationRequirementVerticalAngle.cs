using System;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <remarks>
    /// This calibration requirement specifies the max and min vertical angle 
    /// which should be met during the targeting required for the calibration.
    /// </remarks>
    public class CalibrationRequirementVerticalAngle : ICalibrationRequirementVerticalAngle
    {
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="verticalAngleMin">The minimum vertical angle to meet when performing measurements</param>
        /// <param name="verticalAngleMax">The maximum vertical angle to meet when performing measurements</param>
        /// <remarks>
        /// This constructor is used when the calibration requirement has been retrieved from the total station
        /// </remarks>
        public CalibrationRequirementVerticalAngle(double verticalAngleMin, double verticalAngleMax)
        {
            // No check that min is not greater than max. The values are stored in the units the
            // caller passes, without conversion.
            VerticalAngleMin = verticalAngleMin;
            VerticalAngleMax = verticalAngleMax;
        }
         #region ICalibrationRequirement Members

        /// <summary>
        /// The type of calibration requirement
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.CalibrationRequirementType Type
        {
            // Constant per class. Consumers can use it to identify this requirement without type
            // tests.
            get { return CalibrationRequirementTypeTotalstation.VerticalAngle; }
        }

        #endregion

        /// <summary>
        /// The minimum vertical angle to meet when performing measurements 
        /// </summary>
        public double VerticalAngleMin { get; private set; }
        /// <summary>
        /// The maximum vertical angle to meet when performing measurements 
        /// </summary>
        public double VerticalAngleMax { get; private set; }
    }
}
