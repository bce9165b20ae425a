/*
 * Marks a Finelock prism target; it adds nothing to IPrismTarget.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IPrismFinelockTarget : IPrismTarget
    {
    }
}
