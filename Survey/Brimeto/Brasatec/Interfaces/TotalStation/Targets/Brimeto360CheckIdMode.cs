/*
 * Values for CheckIdMode on a Brimeto360 target, listed per target.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public enum Brimeto360CheckIdMode
    {
        None,
        FrontRightClockwise,
        BackLeftCounterClockwise
    }
}
