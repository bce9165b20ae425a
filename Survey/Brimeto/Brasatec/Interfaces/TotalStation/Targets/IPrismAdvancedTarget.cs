/*
 * A prism target with a settable working mode, a read-only state, and queries for which working
 * modes are supported.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using System.Collections.Generic;

    public interface IPrismAdvancedTarget : IPrismTarget
    {
        WorkingMode WorkingMode { get; set; }

        TargetState State { get; }

        IEnumerable<WorkingMode> ListSupportedWorkingModes();

        bool IsSupported(WorkingMode workingMode);
    }
}
