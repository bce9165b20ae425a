/*
 * Adds a check-id mode to the id-validated prism target. The base first validates the working mode
 * and the target id. The supported check-id modes are then stored, and the initial mode is
 * assigned through CheckIdMode, so it passes the same membership test as any later write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Brimeto 360 target with a validated id and a check-id mode limited to the supported array.
    /// </summary>
    public class DefaultBrimeto360Target : DefaultPrismIdTarget, IBrimeto360Target
    {
        /// <summary>
        /// Must be set before CheckIdMode is first assigned, because the setter searches this
        /// array.
        /// </summary>
        readonly Brimeto360CheckIdMode[] supportCheckIdModes;
        private Brimeto360CheckIdMode checkIdMode;
        public DefaultBrimeto360Target(IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode,
            IEnumerable<int> supportedTargetIds,
            int initialTargetId,
            Brimeto360CheckIdMode[] supportedCheckIdModes,
            Brimeto360CheckIdMode initialCheckIdMode)
            : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.Brimeto360)
        {
            supportCheckIdModes = supportedCheckIdModes;
            CheckIdMode = initialCheckIdMode;
        }

        public Brimeto360CheckIdMode CheckIdMode
        {
            get { return checkIdMode; }
            set
            {
                // For example, with supported modes {A, B}, assigning B is accepted, while
                // assigning anything else throws and leaves the previous mode in place.
                if (!supportCheckIdModes.Contains(value))
                {
                    throw new ArgumentException("value must be a supported lock mode", "value");
                }
                checkIdMode = value;
            }
        }

        /// <summary>
        /// Returns the constructor's array itself, so a caller who changes its elements also
        /// changes which modes the setter accepts.
        /// </summary>
        public IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes()
        {
            return supportCheckIdModes;
        }
    }
}
