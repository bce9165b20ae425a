using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Result containing the offset to be used by the SearchParameterAutoFocus search parameter
    /// </summary>
    public class CalibrationResultAutoFocusOffset: ICalibrationResultAutoFocusOffset
    {
        /// <summary>
        /// Offset for face 1 in meter
        /// </summary>
        public double OffsetFace1 { get; private set; }
        /// <summary>
        /// Offset for face 2 in meter
        /// </summary>
        public double OffsetFace2 { get; private set; }

        /// <summary>
        /// Simple constructor
        /// </summary>
        /// <param name="offsetFace1">Offset for face 1 in meter</param>
        /// <param name="offsetFace2">Offset for face 2 in meter</param>
        public CalibrationResultAutoFocusOffset(double offsetFace1, double offsetFace2)
        {
            // Both offsets are in meters and stored without range checks. They are immutable after
            // construction.
            OffsetFace1 = offsetFace1;
            OffsetFace2 = offsetFace2;
        }
        #region ICalibrationResult Members

        /// <summary>
        /// The type of calibration result
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.CalibrationResultType CalibrationResultType
        {
            // Constant type tag that lets result consumers tell this result apart without casting.
            get { return CalibrationResultTypeTotalStation.AutoFocusOffset; }
        }

        #endregion
    }
}
