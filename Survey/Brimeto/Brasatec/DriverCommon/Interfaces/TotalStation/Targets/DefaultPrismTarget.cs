/*
 * Prism target with no state of its own. The public constructor fixes the type to Prism, and the
 * internal one lets derived types supply theirs.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultPrismTarget : DefaultTargetBase, IPrismTarget
    {
        public DefaultPrismTarget() : base(TargetType.Prism)
        {
        }

        internal DefaultPrismTarget(TargetType type) : base(type)
        {
        }
    }
}
