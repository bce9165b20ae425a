/*
 * Exception for an invalid tracking observation. It keeps the rejected observation and three
 * flags: tilt out of range, wrong target distance and target lost. Its message is one fixed
 * resource string whatever the flags are, and 0 goes to the base alongside it.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public class InvalidTrackingObservationsException : BrasatecException
    {
        public InvalidTrackingObservationsException(IObservationContainer measurement, bool isTiltOutOfRange, bool isWrongTargetDistance, bool isTargetLostOnMeasurement)
            : base(Strings.InvalidTrackingObservation, 0)
        {
            Measurement = measurement;
            IsTiltOutOfRange = isTiltOutOfRange;
            IsWrongTargetDistance = isWrongTargetDistance;
            IsTargetLostOnMeasurement = isTargetLostOnMeasurement;
        }


        public IObservationContainer Measurement { get; private set; }

        public bool IsTiltOutOfRange { get; private set; }

        public bool IsWrongTargetDistance { get; private set; }

        public bool IsTargetLostOnMeasurement { get; private set; }
    }
}
