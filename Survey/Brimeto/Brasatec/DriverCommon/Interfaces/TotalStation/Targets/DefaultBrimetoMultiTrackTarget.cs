/*
 * Prism-ID target of the multi-track type that adds a check-ID mode, limited to a set of supported
 * modes given at construction. The setter rejects any mode outside that set with
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultBrimetoMultiTrackTarget : DefaultPrismIdTarget, IBrimetoMultiTrackTarget
    {
        private readonly IEnumerable<BrimetoMultiTrackCheckIdMode> m_supportedCheckIdModes;
        private BrimetoMultiTrackCheckIdMode m_checkIdMode;

        public DefaultBrimetoMultiTrackTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId, IEnumerable<BrimetoMultiTrackCheckIdMode> supportedCheckIdModes, BrimetoMultiTrackCheckIdMode initialCheckIdMode)
            : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoMultiTrackTarget)
        {
            // The supported set must be stored before the CheckIdMode property is set, because its
            // setter checks against it. An initial mode outside the set makes the constructor
            // throw.
            m_supportedCheckIdModes = supportedCheckIdModes;
            CheckIdMode = initialCheckIdMode;
        }


        public BrimetoMultiTrackCheckIdMode CheckIdMode
        {
            get
            {
                return m_checkIdMode;
            }
            set
            {
                if (!m_supportedCheckIdModes.Contains(value))
                {
                    throw new ArgumentException(Resources.ExceptionForParameterIsNotSupported, "value");
                }
                m_checkIdMode = value;
            }
        }
        /// <summary>
        /// Returns the caller's sequence itself, and the setter enumerates that same sequence again
        /// on every write.
        /// </summary>
        public IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes()
        {
            return m_supportedCheckIdModes;
        }
    }
}
