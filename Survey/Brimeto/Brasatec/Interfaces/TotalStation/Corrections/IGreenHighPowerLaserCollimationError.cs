/*
 * Collimation error for the green high-power laser; it adds no members.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    public interface IGreenHighPowerLaserCollimationError : ICollimationError
    {
    }
}
