/*
 * Cateye 360-degree target. It hands its working modes, initial mode and size to the sized-prism
 * base, which rejects a negative size or an unsupported mode, and it fixes the type to
 * Cateye360Degree.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultCateye360DegreeTarget : DefaultPrismWithSizeTarget, ICateye360DegreeTarget
    {
        public DefaultCateye360DegreeTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, double targetSize) 
            : base(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.Cateye360Degree)
        {
        }
    }
}
