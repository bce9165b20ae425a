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
        IT_TiltOffset = 4
    }
}
