/*
 * Advanced prism target that adds a target id restricted to the sequence given to the constructor.
 * The base stores the working modes and validates the initial mode. The supported ids are then
 * stored, and the initial id is assigned through TargetId, so an unknown id throws
 * ArgumentException. The Brimeto 360 classes pass their own type through the internal constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultPrismIdTarget : DefaultPrismAdvancedTarget, IPrismIdTarget
    {
        readonly IEnumerable<int> supportedIds;
        int targetId;

        public DefaultPrismIdTarget(IEnumerable<WorkingMode> supportedWorkingModes, 
            WorkingMode initialWorkingMode, 
            IEnumerable<int> supportedTargetIds, 
            int initialTargetId)
            : this(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.PrismId)
        {
        }

        internal DefaultPrismIdTarget(IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode,
            IEnumerable<int> supportedTargetIds,
            int initialTargetId,
            TargetType type)
            : base(supportedWorkingModes, initialWorkingMode, type)
        {
            // Must precede the next line, because the TargetId setter checks membership in this
            // sequence.
            supportedIds = supportedTargetIds;
            TargetId = initialTargetId;
        }

        public int TargetId
        {
            get { return targetId; }
            set
            {
                // For example, with supported ids {1, 2, 3}, assigning 2 is accepted, while
                // assigning 4 throws and keeps the previous id.
                if (!supportedIds.Contains(value))
                {
                    throw new ArgumentException("value must be a supported target id", "value");
                }
                targetId = value;
            }
        }

        public IEnumerable<int> ListSupportedTargetIds()
        {
            return supportedIds;
        }
    }
}
