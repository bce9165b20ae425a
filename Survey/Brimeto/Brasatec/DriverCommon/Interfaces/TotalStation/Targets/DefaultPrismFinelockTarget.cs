/*
 * Plain prism target with no added state, fixed to the type PrismFinelock.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultPrismFinelockTarget : DefaultPrismTarget, IPrismFinelockTarget
    {
        public DefaultPrismFinelockTarget() : base(TargetType.PrismFinelock)
        {
        }
    }
}
