/*
 * Prism ID target kind that adds no members of its own.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IBrimeto360MiniTarget : IPrismIdTarget
    {
    }
}
