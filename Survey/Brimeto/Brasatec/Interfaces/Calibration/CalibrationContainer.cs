/*
 * Describes one calibration for derived classes to implement. The types line up so that
 * ICalibrationParameter objects from CreateParameter, one per kind listed as supported, can be
 * handed to RunCalibrationBlocking, and step changes reach listeners through the event.
 */
namespace Brimeto.Brasatec.Interfaces.Calibration
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One calibration of the instrument: its steps, parameters and requirements, and the run.
    /// </summary>
    public abstract class CalibrationContainer
    {
        public abstract CalibrationType Type { get; }

        public abstract IEnumerable<ICalibrationStep> Steps { get; }

        /// <summary>
        /// Handlers get the affected ICalibrationStep in the event arguments.
        /// </summary>
        public abstract event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged;

        public abstract IEnumerable<CalibrationParameterType> ListSupportedParameterTypes();

        public abstract ICalibrationParameter CreateParameter(CalibrationParameterType type);

        public abstract IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes();

        public abstract ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type);

        public abstract void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters);

        public abstract void EndRunCalibration(IAsyncResult asyncResult);
    }
}
