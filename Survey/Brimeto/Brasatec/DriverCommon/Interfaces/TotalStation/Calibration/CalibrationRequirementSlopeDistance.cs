using System;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <remarks>
    /// This calibration requirement specifies the max and min distance to target 
    /// which should be met during the targeting required for the calibration.
    /// </remarks>
    public class CalibrationRequirementSlopeDistance : ICalibrationRequirementSlopeDistance
    {
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="slopeDistanceMin">The minimum slope distance to meet when performing measurements</param>
        /// <param name="slopeDistanceMax">The maximum slope distance to meet when performing measurements</param>
        /// <remarks>
        /// This constructor is used when the calibration requirement has been retrieved from the total station
        /// </remarks>
        public CalibrationRequirementSlopeDistance(double slopeDistanceMin, double slopeDistanceMax)
        {
            // No check that min is not greater than max. Note that the parameter order is min then
            // max, while the assignments run max first.
            SlopeDistanceMax =  slopeDistanceMax;
            SlopeDistanceMin = slopeDistanceMin;
        }
        #region ICalibrationRequirement Members

        /// <summary>
        /// The type of calibration requirement
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.CalibrationRequirementType Type
        {
            // Constant per class. Consumers can use it to identify this requirement without type
            // tests.
            get { return CalibrationRequirementTypeTotalstation.SlopeDistance; }
        }

        #endregion

        /// <summary>
        /// The minimum slope distance to meet when performing measurements
        /// </summary>
        public double SlopeDistanceMin { get; private set; }
        /// <summary>
        /// The maximum slope distance to meet when performing measurements
        /// </summary>
        public double SlopeDistanceMax { get; private set; }
    }
}
