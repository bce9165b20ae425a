namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of correction value that can be read or set on the instrument.
    /// </summary>
    public enum CorrectionValueTypeProxy
    {
        /// <summary>
        /// Optical collimation correction of instrument.
        /// </summary>
        IT_OpticalCollimation = 0,
        /// <summary>
        /// Trunnion axis error of instrument.
        /// </summary>
        IT_TrunnionAxisError = 1,
        /// <summary>
        /// Tracker collimation
        /// </summary>
        IT_TrackerCollimation = 2,
        /// <summary>
        /// Green High Power Laser collination error, it is stored in the XX property of the
        /// tracker correction structure. Only supported by instruments with a GHPL.
        /// </summary>
        IT_GreenHighPowerLaserCollimationError = 3,
        /// <summary>
        /// Tiltsensor offset, it is stored in the XX poperty of the tracker correction
        /// structure. Only supported by instruments with a tiltsensor.
        /// </summary>
        IT_TiltOffset = 4,
        CORRECTION_TYPE_OPTICAL_COLLIMATION = IT_OpticalCollimation,
        CORRECTION_TYPE_TRUNNION_AXIS = IT_TrunnionAxisError,
        CORRECTION_TYPE_TRACKER_COLLIMATION = IT_TrackerCollimation,
        CORRECTION_TYPE_GREEN_HIGH_POWER_LASER_COLLIMATION = IT_GreenHighPowerLaserCollimationError,
        CORRECTION_TYPE_TILT_OFFSET = IT_TiltOffset
    }
}
