/*
 * Base of the target aiming parameters; Type names the parameter kind.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming
{
    public interface ITargetAimingParameter
    {
        TargetAimingParameterType Type { get; }
    }
}
