using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    ///     Manual exposure.
    /// </summary>
    public class ExposureManual : IExposureManual
    {
        /// <summary>
        ///     The exposure milliseconds value.
        /// </summary>
        private double exposureMilliseconds;

        /// <summary>
        ///     The minimum exposure milliseconds.
        /// </summary>
        private double minExposureMilliseconds;

        /// <summary>
        ///     The maximum exposure milliseconds.
        /// </summary>
        private double maxExposureMilliseconds;

        /// <summary>
        ///     Initializes a new instance of the ExposureManual class.
        /// </summary>
        /// <param name="defaultMilliSeconds">
        ///     The default exposure milliseconds.
        /// </param>
        /// <param name="minExposureMilliseconds">
        ///     The minimum exposure milliseconds.
        /// </param>
        /// <param name="maxExposureMilliseconds">
        ///     The maximum exposure milliseconds.
        /// </param>
        public ExposureManual(double defaultMilliSeconds, double minExposureMilliseconds, double maxExposureMilliseconds)
        {
            // The default value bypasses the range check in Milliseconds, so it may lie outside
            // min and max.
            exposureMilliseconds = defaultMilliSeconds;
            // Min and max are not checked against each other; if min exceeds max, every value set
            // through Milliseconds is rejected.
            MinExposureMilliseconds = minExposureMilliseconds;
            MaxExposureMilliseconds = maxExposureMilliseconds;
        }

        /// <summary>
        /// Exposure type for manual exposure.
        /// </summary>
        public ExposureType ExposureType
        {
            get { return ExposureType.Manual; }
        }

        /// <summary>
        ///     Minimum allowable Exposure.
        /// </summary>
        public double MinExposureMilliseconds
        {
            get { return minExposureMilliseconds; }
            private set { minExposureMilliseconds = value; }
        }

        /// <summary>
        ///     Maximum allowable Exposure.
        /// </summary>
        public double MaxExposureMilliseconds
        {
            get { return maxExposureMilliseconds; }
            private set { maxExposureMilliseconds = value; }
        }

        /// <summary>
        ///     Set and retrieve the exposure milliseconds.
        /// </summary>
        public double Milliseconds
        {
            get { return exposureMilliseconds; }
            set
            {
                // Both bounds are inclusive: with a range of 1 to 100, setting exactly 1 or
                // exactly 100 is accepted.
                if (value < MinExposureMilliseconds)
                {
                    // The value is not clamped; on rejection the previous exposure stays in
                    // effect.
                    throw new ArgumentOutOfRangeException(
                        "value",
                        "The milliseconds value specified is below the permitted minimum.");
                }
                if (value > MaxExposureMilliseconds)
                {
                    throw new ArgumentOutOfRangeException(
                        "value",
                        "The milliseconds value specified is above the permitted maximum.");
                }
                // A NaN value fails both comparisons and is stored.
                exposureMilliseconds = value;
            }
        }
    }
}
