/*
 * A direct-reflex target that adds a weak-signal switch and a settable search range with read-only
 * minimum and maximum limits.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IDirectReflexAdvancedTarget : IDirectReflexTarget
    {
        bool UseWeakSignal { get; set; }

        double DRSearchRangeMinLimit { get; }

        double DRSearchRangeMaxLimit { get; }

        double DRSearchRangeMin { get; set; }

        double DRSearchRangeMax { get; set; }
    }
}
