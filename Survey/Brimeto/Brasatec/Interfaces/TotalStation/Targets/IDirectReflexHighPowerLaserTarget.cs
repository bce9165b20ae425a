/*
 * A direct-reflex target that reports a read-only laser offset.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IDirectReflexHighPowerLaserTarget : IDirectReflexTarget
    {
        double LaserOffset { get; }
    }
}
