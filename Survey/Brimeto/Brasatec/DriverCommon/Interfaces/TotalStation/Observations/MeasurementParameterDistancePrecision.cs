/*
 * Carries a distance precision measurement parameter: a standard deviation with a minimum and
 * maximum limit fixed at construction. Later assignments through the setter are checked against
 * those limits and throw ArgumentOutOfRangeException outside them. The setter is virtual, so a
 * derived class can replace the check.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Measurement parameter for distance precision.
    /// </summary>
    public class MeasurementParameterDistancePrecision : IMeasurementParameterDistancePrecision
    {
        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IMeasurementParameter.Type"/>
        /// </summary>
        public MeasurementParameterType Type
        {
            // Fixed for every instance, so callers can tell this parameter kind apart through
            // IMeasurementParameter.
            get { return MeasurementParameterType.DistancePrecision; }
        }

        #region Properties
        private double mStandardDeviation;
        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IMeasurementParameterDistancePrecision.StandardDeviation"/>
        /// </summary>
        public virtual Double StandardDeviation
        {
            // Both bounds are inclusive. With limits 0.001 and 0.01, a value of 0.01 is stored and
            // 0.02 throws. NaN fails both comparisons and is stored.
            set
            {
                // The message for an over-limit value comes from a resource format string filled
                // with the value and the maximum.
                if (value > StandardDeviationMaxLimit)
                    throw new ArgumentOutOfRangeException("value", String.Format(Resource.BrasatecSearchDistancePrecision, value, StandardDeviationMaxLimit));
                if (value < StandardDeviationMinLimit)
                    throw new ArgumentOutOfRangeException("value", String.Format("Standard deviation {0} is below the minimum limit {1}.", value, StandardDeviationMinLimit));
                // Reached only after both limit checks pass.
                mStandardDeviation = value;
            }
            get { return mStandardDeviation; }
        }

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IMeasurementParameterDistancePrecision.StandardDeviationMinLimit"/>
        /// </summary>
        public Double StandardDeviationMinLimit { get; private set; }

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IMeasurementParameterDistancePrecision.StandardDeviationMaxLimit"/>
        /// </summary>
        public Double StandardDeviationMaxLimit { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for MeasurementParameterDistancePrecision class.
        /// </summary>
        /// <param name="standardDeviation">Accepting standard deviation value.</param>
        /// <param name="standardDeviationMinLimit">Limit for StandardDeviation property implicit setting.</param>
        /// <param name="standardDeviationMaxLimit">Limit for StandardDeviation property implicit setting.</param>
        public MeasurementParameterDistancePrecision(Double standardDeviation, Double standardDeviationMinLimit, Double standardDeviationMaxLimit)
        {
            // The limits are set only here and never change later, so every later setter call
            // compares against these values.
            StandardDeviationMinLimit = standardDeviationMinLimit;
            mStandardDeviation = standardDeviation;
            StandardDeviationMaxLimit = standardDeviationMaxLimit;
        }

        #endregion Constructors
    }
}
