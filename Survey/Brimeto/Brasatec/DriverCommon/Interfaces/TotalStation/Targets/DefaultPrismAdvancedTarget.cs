/*
 * Prism target with a working mode limited to the sequence handed to the constructor. It also
 * holds a TargetState that starts as OK and changes only through SetState. The sized, id and
 * passive Brimeto 360 classes pass their own TargetType through the internal constructor, and the
 * public constructor fixes PrismAdvanced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultPrismAdvancedTarget : DefaultPrismTarget, IPrismAdvancedTarget
    {
        readonly IEnumerable<WorkingMode> supportedWorkingModes;
        private WorkingMode workingMode;
        private TargetState state;

        public DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode)
            : this(supportedWorkingModes, initialWorkingMode, TargetType.PrismAdvanced)
        {
        }

        internal DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes, 
            WorkingMode initialWorkingMode, 
            TargetType type) : base(type)
        {
            State = TargetState.OK;
            // The list is stored before the next line because the WorkingMode setter checks
            // membership in it. An initial mode outside the list makes the constructor throw
            // ArgumentException.
            this.supportedWorkingModes = supportedWorkingModes;
            WorkingMode = initialWorkingMode;
        }
        public WorkingMode WorkingMode
        {
            get { return workingMode; }
            set
            {
                if (!supportedWorkingModes.Contains(value))
                {
                    throw new ArgumentException("value must be a supported working mode", "value");
                }
                workingMode = value;
            }
        }
        public TargetState State
        {
            get { return state; }
            private set { state = value; }
        }
        public IEnumerable<WorkingMode> ListSupportedWorkingModes()
        {
            return supportedWorkingModes;
        }

        /// <summary>
        /// Virtual. The base records whatever state it is given, without checking it.
        /// </summary>
        public virtual void SetState(TargetState state)
        {
            State = state;
        }

        /// <summary>
        /// Tests the same sequence the WorkingMode setter uses but returns false instead of
        /// throwing, so a mode can be checked before it is assigned.
        /// </summary>
        public bool IsSupported(WorkingMode workingMode)
        {
            return ListSupportedWorkingModes().Contains(workingMode);
        }
    }
}
