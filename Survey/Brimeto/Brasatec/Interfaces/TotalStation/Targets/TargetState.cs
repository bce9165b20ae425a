/*
 * States reported by IPrismAdvancedTarget.State; OK is the only value.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public enum TargetState
    {
        OK
    }
}
