/*
 * Marks a long-range prism target; it adds nothing to IPrismTarget.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IPrismLongRangeTarget : IPrismTarget
    {
    }
}
