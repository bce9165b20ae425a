/*
 * Plain prism target with no added state, fixed to the type PrismLongRange.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultPrismLongRangeTarget : DefaultPrismTarget, IPrismLongRangeTarget
    {
        public DefaultPrismLongRangeTarget() : base(TargetType.PrismLongRange)
        {
        }
    }
}
