/*
 * Direct-reflex target holding two independent flags: laser support and laser-pointer use. Nothing
 * ties one flag to the other. The constructors all chain into the last one. The parameterless and
 * type-only forms set laser support to true, and the bool forms let the caller choose it.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultDirectReflexTarget : DefaultTargetBase, IDirectReflexTarget
    {
        private bool useLaserPointer;
        private bool isLaserSupported;

        public DefaultDirectReflexTarget() : this(TargetType.DirectReflex)
        {
        }

        /// <summary>
        /// Used by derived direct-reflex types to pass their own type with laser support defaulting
        /// to true.
        /// </summary>
        internal DefaultDirectReflexTarget(TargetType type) : this(type, true){}

        public DefaultDirectReflexTarget(bool isLaserSupported) : this(TargetType.DirectReflex, isLaserSupported)
        {
        }

        internal DefaultDirectReflexTarget(TargetType type, bool isLaserSupported) : base(type)
        {
            IsLaserSupported = isLaserSupported;
        }

        public bool UseLaserPointer
        {
            get { return useLaserPointer; }
            set { useLaserPointer = value; }
        }
        public bool IsLaserSupported
        {
            get { return isLaserSupported; }
            set { isLaserSupported = value; }
        }
    }
}
