/*
 * Base of the measurement parameters, which are created by type; Type names the kind.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface IMeasurementParameter
    {
        MeasurementParameterType Type { get; }
    }
}
