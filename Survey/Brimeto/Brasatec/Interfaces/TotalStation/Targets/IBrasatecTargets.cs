/*
 * Targets are created from a supported type, then set as current with SetTarget; GetTarget reads
 * the current target and TargetChanged signals changes.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The target that the instrument measures to.
    /// </summary>
    public interface IBrasatecTargets : IBrasatecInterface
    {
        event EventHandler<TargetChangedEventArgs> TargetChanged;

        IEnumerable<TargetType> ListSupportedTargetTypes();

        bool IsSupported(TargetType type);

        ITarget CreateTarget(TargetType targetType);

        ITarget GetTarget();

        void SetTarget(ITarget target);
    }
}
