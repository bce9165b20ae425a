/*
 * Bundles a measurement type with an optional set of extra parameters. A null set is rejected, as
 * are any two parameters of the same type.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MeasurementSettings
    {
        /// <summary>
        /// Defaults to an empty sequence, so settings built with only a type expose no parameters
        /// rather than null.
        /// </summary>
        private readonly IEnumerable<IMeasurementParameter> measurementParameters = Enumerable.Empty<IMeasurementParameter>();

        public MeasurementSettings(MeasurementType measurementType)
        {
            MeasurementType = measurementType;
        }

        public MeasurementSettings(MeasurementType measurementType, IEnumerable<IMeasurementParameter> parameters) : this(measurementType)
        {
            if(parameters == null)
                throw new ArgumentNullException("parameters");

            // Copied to an array once, so a lazy sequence is enumerated a single time and later
            // changes to the caller's source do not reach these settings.
            var parameterArray = parameters.ToArray();
            // Duplicates are found by comparing counts. For example, parameters of types A, A and
            // B give 2 distinct types against 3 items, so the call throws.
            if (parameterArray.Select(e => e.Type).Distinct().Count() != parameterArray.Count())
                throw new ArgumentException("List contains duplicates", "parameters" );

            this.measurementParameters = parameterArray;
        }

        #region Public Properties

        /// <summary>
        /// The <see cref="MeasurementType">type of the measurement</see>.
        /// </summary>
        public MeasurementType MeasurementType { get; private set; }

        /// <summary>
        /// A list of more <see cref="IMeasurementParameter"/> such as <see cref="StandardDeviationMeasurementParameter"/>.
        /// </summary>
        public IEnumerable<IMeasurementParameter> MeasurementParameters
        {
            get { return measurementParameters; }
        }

        #endregion
   }
}
