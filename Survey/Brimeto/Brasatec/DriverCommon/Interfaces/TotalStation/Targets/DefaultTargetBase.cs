/*
 * Root of every target class here. It holds the target type, which the protected constructor sets
 * once and which stays read-only afterwards because its setter is private.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public abstract class DefaultTargetBase : ITarget
    {
        private TargetType targetType;

        protected DefaultTargetBase(TargetType type)
        {
            TargetType = type;
        }

        public TargetType TargetType
        {
            get { return targetType; }
            private set { targetType = value; }
        }
    }
}
