/*
 * Holds two check-ID values for multi-track targets.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public enum BrimetoMultiTrackCheckIdMode
    {
        DONT_CHECK,
        TMT_CHECK
    }
}
