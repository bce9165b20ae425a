/*
 * Plain prism target whose only difference from its base is the fixed type PrismFinelockLongRange.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultPrismFinelockLongRangeTarget : DefaultPrismTarget, IPrismFinelockLongRangeTarget
    {
        public DefaultPrismFinelockLongRangeTarget() : base(TargetType.PrismFinelockLongRange)
        {
        }
    }
}
