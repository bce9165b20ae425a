/*
 * Advanced prism target preset to the multi-track passive type. The constructor passes its working
 * modes through to DefaultPrismAdvancedTarget and adds only the fixed TargetType.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultBrimetoMultiTrackPassiveTarget : DefaultPrismAdvancedTarget, IBrimetoMultiTrackPassiveTarget
    {
        public DefaultBrimetoMultiTrackPassiveTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode)
            : base(supportedWorkingModes, initialWorkingMode, TargetType.BrimetoMultiTrackPassiveTarget)
        {
        }
    }
}
