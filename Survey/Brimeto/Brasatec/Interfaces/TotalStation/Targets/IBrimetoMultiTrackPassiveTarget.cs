/*
 * Marks a passive multi-track target; it adds nothing to IPrismAdvancedTarget.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IBrimetoMultiTrackPassiveTarget : IPrismAdvancedTarget
    {
    }
}
