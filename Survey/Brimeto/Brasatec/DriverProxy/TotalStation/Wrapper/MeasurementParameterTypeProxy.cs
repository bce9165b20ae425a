namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Parameters passed as plain integers, each a cast of the named type.
    /// </summary>
    public enum MeasurementParameterTypeProxy
    {
        /// <summary>
        /// Distance precision. (Integer cast of TSC.TSCTypes.DistanceMeasurementPrecisionType).
        /// </summary>
        MPT_DistancePrecision = 0,
        /// <summary>
        /// Measurent mode (Integer cast of TSC.TSCTypes.MeasurementMode).
        /// </summary>
        MPT_Mode = 1,
        ParameterDistancePrecision = MPT_DistancePrecision,
        ParameterMeasurementMode = MPT_Mode
    }
}
