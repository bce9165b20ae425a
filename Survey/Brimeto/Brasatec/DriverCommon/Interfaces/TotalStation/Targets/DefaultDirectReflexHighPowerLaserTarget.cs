/*
 * Direct-reflex target whose laser offset is fixed at construction, since its setter is private.
 * Laser support comes out true from the base's type-only constructor.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultDirectReflexHighPowerLaserTarget : DefaultDirectReflexTarget, IDirectReflexHighPowerLaserTarget
    {
        private double laserOffset;
        public DefaultDirectReflexHighPowerLaserTarget(double laserOffset) : base(TargetType.DirectReflexHighPowerLaser)
        {
            LaserOffset = laserOffset;
        }

        public double LaserOffset
        {
            get { return laserOffset; }
            private set { laserOffset = value; }
        }
    }
}
