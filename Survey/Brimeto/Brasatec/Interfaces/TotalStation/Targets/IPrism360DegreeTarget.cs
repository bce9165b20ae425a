/*
 * A sized prism target with a settable target-lock mode and a method listing the lock modes it
 * supports.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using System.Collections.Generic;

    public interface IPrism360DegreeTarget : IPrismWithSizeTarget
    {
        Prism360DegreeTargetLockMode TargetLockMode { get; set; }

        IEnumerable<Prism360DegreeTargetLockMode> ListSupportedTargetLockModes();
    }
}
