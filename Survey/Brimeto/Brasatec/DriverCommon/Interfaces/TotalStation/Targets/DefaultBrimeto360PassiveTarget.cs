using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Passive Brimeto 360 target; its working mode is validated by the base, and it carries no
    /// target id.
    /// </summary>
    public class DefaultBrimeto360PassiveTarget : DefaultPrismAdvancedTarget, IBrimeto360PassiveTarget
    {
        public DefaultBrimeto360PassiveTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode) 
            : base(supportedWorkingModes, initialWorkingMode, TargetType.Brimeto360Passive)
        {
        }
    }
}
