/*
 * Measurement parameter that sets a distance standard deviation, bounded by read-only minimum and
 * maximum limits.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public interface IMeasurementParameterDistancePrecision : IMeasurementParameter
    {
        double StandardDeviation { get; set; }

        double StandardDeviationMinLimit { get; }

        double StandardDeviationMaxLimit { get; }
    }
}
