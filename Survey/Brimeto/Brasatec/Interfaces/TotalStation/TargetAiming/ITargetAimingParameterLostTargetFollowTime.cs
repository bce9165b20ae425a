/*
 * Aiming parameter that sets how long a lost target is followed, within a read-only minimum and
 * maximum.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming
{
    public interface ITargetAimingParameterLostTargetFollowTime : ITargetAimingParameter
    {
        double LostTargetFollowTime { get; set; }

        double LostTargetFollowTimeMinimum { get; }

        double LostTargetFollowTimeMaximum { get; }
    }
}
