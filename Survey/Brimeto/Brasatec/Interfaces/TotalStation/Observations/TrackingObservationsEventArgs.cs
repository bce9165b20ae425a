/*
 * Event data for a tracking observation that may carry a failure. The observation is required, and
 * the exception is optional.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System;

    public class TrackingObservationsEventArgs : EventArgs
    {
        private readonly IObservationContainer observation;
        private readonly InvalidTrackingObservationsException invalidObservationReason;

        public TrackingObservationsEventArgs(IObservationContainer measurement, InvalidTrackingObservationsException exception)
        {
            if (measurement == null)
                throw new ArgumentNullException(Strings.Measurement);

            observation = measurement;
            invalidObservationReason = exception;
        }

       

        /// <summary>
        /// When a failure was recorded, reading the observation throws it. Handlers must catch it
        /// to learn why the observation is invalid.
        /// </summary>
        public IObservationContainer GetMeasurement() {
            if (invalidObservationReason != null)
                throw invalidObservationReason;
            return observation;
        }
    }
}
