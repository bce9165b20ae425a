namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System;

    /// <summary>
    /// Change of the <see cref="MeasurementState">state</see> of a measurement.
    /// </summary>
    public class MeasurementStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initialize a new instance of the <see cref="MeasurementStateChangedEventArgs"/>.
        /// </summary>
        /// <param name="measurementstate">The new <see cref="MeasurementState">state</see>.</param>
        public MeasurementStateChangedEventArgs(MeasurementState measurementstate)
        {
            // The state is set once and cannot change after the event is raised.
            MeasurementState = measurementstate;
        }


        #region Public Properties

        /// <summary>
        /// The new <see cref="MeasurementState">state</see>.
        /// </summary>
        public MeasurementState MeasurementState { get; private set; }

        #endregion


    }
}
