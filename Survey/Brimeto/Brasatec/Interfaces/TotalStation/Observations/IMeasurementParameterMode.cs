/*
 * Measurement parameter that chooses a mode from the values its own ListSupportedMeasurementModes
 * returns.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System.Collections.Generic;

    public interface IMeasurementParameterMode : IMeasurementParameter
    {
        MeasurementMode Mode { get; set; }

        IEnumerable<MeasurementMode> ListSupportedMeasurementModes();
    }
}
