/*
 * Green high-power laser target holding a laser mode and a distance, neither of which is checked,
 * so callers may set either freely. It also holds a state that changes only through SetState.
 * Until SetState is called, the state is the default value of its enum type.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultGreenHighPowerLaserTarget : DefaultTargetBase, IGreenHighPowerLaserTarget
    {
        private GreenHighPowerLaserMode laserMode;
        private double distance;
        private GreenHighPowerLaserState state;

        public DefaultGreenHighPowerLaserTarget(GreenHighPowerLaserMode mode, double distance) : base(TargetType.DirectReflexGreenHighPowerLaser)
        {
            LaserMode = mode;
            Distance = distance;
        }

        /// <summary>
        /// Records any state as given, with no validation or change notification.
        /// </summary>
        public void SetState(GreenHighPowerLaserState state)
        {
            State = state;
        }

        public GreenHighPowerLaserMode LaserMode
        {
            get { return laserMode; }
            set { laserMode = value; }
        }

        public double Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        public GreenHighPowerLaserState State
        {
            get { return state; }
            private set { state = value; }
        }
    }
}
