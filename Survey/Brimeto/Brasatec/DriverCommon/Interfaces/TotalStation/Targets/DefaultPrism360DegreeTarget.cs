/*
 * Sized prism target that adds a lock mode restricted to the sequence given to the constructor.
 * The base first validates the working mode and the size. The supported lock modes are then
 * stored, and the initial lock mode is assigned through TargetLockMode, so an unsupported one
 * throws ArgumentException from the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultPrism360DegreeTarget : DefaultPrismWithSizeTarget, IPrism360DegreeTarget
    {
        readonly IEnumerable<Prism360DegreeTargetLockMode> supportedLockModes;
        private Prism360DegreeTargetLockMode targetLockMode;

        public DefaultPrism360DegreeTarget(IEnumerable<WorkingMode> supportedWorkingModes, 
            WorkingMode initialWorkingMode,
            double targetSize,
            IEnumerable<Prism360DegreeTargetLockMode> supportedPrism360DegreeLockModes,
            Prism360DegreeTargetLockMode initialTargetLockMode) 
            :base(supportedWorkingModes, initialWorkingMode,targetSize, TargetType.Prism360Degree)
        {
            // Stored before the next line because the TargetLockMode setter searches this
            // sequence.
            supportedLockModes = supportedPrism360DegreeLockModes;
            TargetLockMode = initialTargetLockMode;
        }
        public Prism360DegreeTargetLockMode TargetLockMode
        {
            get { return targetLockMode; }
            set
            {
                // The stored sequence is enumerated again on every write, so a lazily evaluated
                // argument is re-run each time.
                if (!supportedLockModes.ToList().Contains(value))
                {
                    throw new ArgumentException("value must be a supported lock mode", "value");
                }
                targetLockMode = value;
            }
        }

        /// <summary>
        /// Returns the same sequence object the setter checks against.
        /// </summary>
        public IEnumerable<Prism360DegreeTargetLockMode> ListSupportedTargetLockModes()
        {
            return supportedLockModes;
        }
    }
}
