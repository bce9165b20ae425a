namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Where the instrument is in the measurement cycle: starting a measurement leads to Measuring,
    /// and a cancel leads to Cancelling until it is confirmed.
    /// </summary>
    public enum MeasurementStateProxy
    {
        /// <summary>
        /// The instrument is waiting for a complete of a measurement
        /// (a measurement start was requested,
        /// but no matching complete event was called yet).
        /// </summary>
        MS_Measuring = 0,
        /// <summary>
        /// The instrument is not waiting for a complete of a measurement
        /// (no measurement start was requested yet or a new complete call is
        /// allowed).
        /// </summary>
        MS_NotMeasuring = 1,
        /// <summary>
        /// The instrument received a stop command and waits for a confirmation to stop
        /// measurements (a measurement cancel was requested but no matching
        /// Cancelled event has been called yet).
        /// </summary>
        MS_Cancelling = 2,
        Measuring = MS_Measuring,
        Idle = MS_NotMeasuring,
        Finished = 3
    }
}
