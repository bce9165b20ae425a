/*
 * A target with a settable laser mode and distance, and a read-only laser state.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IGreenHighPowerLaserTarget : ITarget
    {
        GreenHighPowerLaserMode LaserMode { get; set; }

        double Distance { get; set; }

        GreenHighPowerLaserState State { get; }
    }
}
