namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Precision mode used for a measurement.
    /// </summary>
    public enum MeasurementModeProxy
    {
        /// <summary>
        /// Fine measurement.
        /// </summary>
        MM_Fine = 0,
        /// <summary>
        /// Coarse measurement.
        /// </summary>
        MM_Coarse = 1,
        Standard = MM_Fine,
        Fast = MM_Coarse
    }
}
