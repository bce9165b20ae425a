/*
 * Supplies the total-station calibration requirement types. Two static typed keys carry a
 * "totalstation." prefix, and a subclass's instances share the base name "totalstation" but keep
 * their own name.
 */
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    ///   A type of calibration requirement.
    /// </summary>
    public class CalibrationRequirementTypeTotalstation : CalibrationRequirementType
    {
        public static readonly CalibrationRequirementType<ICalibrationRequirementVerticalAngle> VerticalAngle =
            new CalibrationRequirementType<ICalibrationRequirementVerticalAngle>("totalstation.vertical_angle");
        
        public static readonly CalibrationRequirementType<ICalibrationRequirementSlopeDistance> SlopeDistance =
            new CalibrationRequirementType<ICalibrationRequirementSlopeDistance>("totalstation.slope_distance");

        private readonly string _name;

        /// <summary>
        /// Every instance passes the same family name to the base. The given name is stored
        /// separately and only surfaces through ToString.
        /// </summary>
        public CalibrationRequirementTypeTotalstation(string name) : base("totalstation")
        {
            _name = name;
        }


        public override string ToString()
        {
            return _name;
        }
       
    }
}
