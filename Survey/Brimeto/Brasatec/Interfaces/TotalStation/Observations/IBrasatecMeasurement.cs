/*
 * A measurement is run by checking support for a measurement type and its parameter types,
 * creating parameters, and calling Measure with settings; the observations come back in a
 * container looked up by kind, and MeasurementState with its event reports progress.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Measures angles and distances to the target.
    /// </summary>
    public interface IBrasatecMeasurement : IBrasatecInterface
    {
        MeasurementState MeasurementState { get; }

        event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;

        IEnumerable<MeasurementType> ListSupportedMeasurementTypes();

        IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType);

        bool IsSupported(MeasurementType measurementType);

        /// <summary>
        /// Support for a parameter type is checked per measurement type.
        /// </summary>
        bool IsSupported(MeasurementType measurementType, MeasurementParameterType measurementParameterType);

        IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);

        IObservationContainer Measure(MeasurementSettings measurementSettings);

        void CancelMeasure();
    }
}
