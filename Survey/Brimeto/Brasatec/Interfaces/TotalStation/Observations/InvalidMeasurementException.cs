namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Brasatec;

    /// <summary>
    /// The measurement is invalid.
    /// </summary>
    public class InvalidMeasurementException : BrasatecException
    {
        public InvalidMeasurementException(IObservationContainer measurement, bool isTiltOutOfRange, bool isStdDevNotReached, bool isWrongTargetDistance)
            : base(CreateMessage(isTiltOutOfRange, isStdDevNotReached, isWrongTargetDistance), 0)
        {
            Measurement = measurement;
            IsTiltOutOfRange = isTiltOutOfRange;
            IsStdDevNotReached = isStdDevNotReached;
            IsWrongTargetDistance = isWrongTargetDistance;
        }

        /// <summary>
        /// Joins one line per flag set, in order tilt, standard deviation, target distance; with
        /// all three false the result is an empty message.
        /// </summary>
        private static string CreateMessage(bool tilt, bool stdDev, bool targetDist)
        {
            List<string> reasons = new List<string>();

            if (tilt)
                reasons.Add(Strings.TiltOutOfRange);
            if (stdDev)
                reasons.Add(Strings.StandardDeviationNotReached);
            if (targetDist)
                reasons.Add(Strings.TargetDistInvalid);
            
            // Two flags set give two lines split by the platform line break.
            return string.Join(Environment.NewLine, reasons.ToArray());
        }

        /// <summary>
        /// The measurement is out of tilt range.
        /// </summary>
        public bool IsTiltOutOfRange { get; private set; }

        /// <summary>
        /// The measurement does not fulfill the current standard deviation.
        /// </summary>
        public bool IsStdDevNotReached { get; private set; }

        /// <summary>
        /// The measurement is taken from a different target than the configured one.
        /// </summary>
        public bool IsWrongTargetDistance { get; private set; } 

        /// <summary>
        /// The invalid measurement.
        /// </summary>
        public IObservationContainer Measurement { get; private set; }
    }
}
