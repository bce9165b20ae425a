/*
 * States that MeasurementState and MeasurementStateChanged report during a measurement.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public enum MeasurementState
    {
        Idle,
        Measuring,
        Finished
    }
}
