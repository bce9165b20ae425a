/*
 * Prism-ID target preset to the multi-track machine-control type. All working-mode and target-ID
 * handling comes from DefaultPrismIdTarget.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultBrimetoMultiTrackMachineControlTarget : DefaultPrismIdTarget, IBrimetoMultiTrackMachineControlTarget
    {
        /// <summary>
        /// Passes every argument through unchanged and adds only the fixed TargetType.
        /// </summary>
        public DefaultBrimetoMultiTrackMachineControlTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId) : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoMultiTrackMachineControlTarget)
        {
        }
    }
}
