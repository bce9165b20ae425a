using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Brimeto 360 Mini target; its working mode and id are validated against the lists given to
    /// the constructor.
    /// </summary>
    public class DefaultBrimeto360MiniTarget : DefaultPrismIdTarget, IBrimeto360MiniTarget
    {
        public DefaultBrimeto360MiniTarget(IEnumerable<WorkingMode> supportedWorkingModes, 
            WorkingMode initialWorkingMode, 
            IEnumerable<int> supportedTargetIds, 
            int initialTargetId) 
            : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.Brimeto360Mini)
        {
        }
    }
}
