/*
 * Groups prism targets under ITarget; it adds no members of its own.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IPrismTarget : ITarget
    {
    }
}
