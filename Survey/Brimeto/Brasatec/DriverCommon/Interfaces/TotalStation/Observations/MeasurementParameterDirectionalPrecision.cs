/*
 * Carries a directional precision measurement parameter: a standard deviation kept inside a
 * minimum and maximum limit that are fixed at construction. Every assignment goes through the
 * setter, which throws ArgumentOutOfRangeException for values above the maximum or below the
 * minimum. The constructor uses the same setter for the initial value.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Measurement parameter for directional precision.
    /// </summary>
    public class MeasurementParameterDirectionalPrecision : IMeasurementParameterDirectionalPrecision
    {
        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IMeasurementParameter.Type"/>
        /// </summary>
        public MeasurementParameterType Type
        {
            // Fixed for every instance, so callers can tell this parameter kind apart through
            // IMeasurementParameter without a type check.
            get { return MeasurementParameterType.DirectionalPrecision; }
        }

        #region Properties
        /// <summary>
        /// Backing field, written only by the setter after both limit checks pass.
        /// </summary>
        private double mStandardDeviation;
        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IMeasurementParameterDirectionalPrecision.StandardDeviation"/>
        /// </summary>
        public Double StandardDeviation
        {
            // Both bounds are inclusive. With limits 0.5 and 2, a value of 2 is stored and 2.1
            // throws. NaN fails both comparisons and is therefore stored.
            set
            {
                // The message for an over-limit value comes from a resource format string filled
                // with the value and the maximum.
                if (value > StandardDeviationMaxLimit)
                    throw new ArgumentOutOfRangeException("value", String.Format(Resource.BrasatecSearchDirectionalPrecision, value, StandardDeviationMaxLimit));
                if (value < StandardDeviationMinLimit)
                    throw new ArgumentOutOfRangeException("value", String.Format("Standard deviation {0} is below the minimum limit {1}.", value, StandardDeviationMinLimit));
                // If the minimum is larger than the maximum, no value can reach this line.
                mStandardDeviation = value;
            }
            get { return mStandardDeviation; }
        }

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IMeasurementParameterDirectionalPrecision.StandardDeviationMinLimit"/>
        /// </summary>
        public Double StandardDeviationMinLimit { get; private set; }

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IMeasurementParameterDirectionalPrecision.StandardDeviationMaxLimit"/>
        /// </summary>
        public Double StandardDeviationMaxLimit { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for MeasurementParameterDirectionalPrecision class.
        /// </summary>
        /// <param name="standardDeviation">Accepting standard deviation value.</param>
        /// <param name="standardDeviationMinLimit">Limit for StandardDeviation property implicit setting.</param>
        /// <param name="standardDeviationMaxLimit">Limit for StandardDeviation property implicit setting.</param>
        public MeasurementParameterDirectionalPrecision(Double standardDeviation, Double standardDeviationMinLimit, Double standardDeviationMaxLimit)
        {
            // Both limits must be assigned before the setter runs, because it reads them. Until
            // then they are 0, so any nonzero initial value would throw.
            StandardDeviationMinLimit = standardDeviationMinLimit;
            StandardDeviationMaxLimit = standardDeviationMaxLimit;
            // Goes through the validating setter, so an out-of-range initial value makes the
            // constructor throw.
            StandardDeviation = standardDeviation;
        }
        #endregion Constructors
    }
}
