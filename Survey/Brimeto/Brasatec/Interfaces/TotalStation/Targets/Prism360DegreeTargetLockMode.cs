/*
 * Lock modes that IPrism360DegreeTarget sets and lists as supported.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public enum Prism360DegreeTargetLockMode
    {
    }
}
