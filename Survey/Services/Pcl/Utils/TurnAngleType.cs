/*
 * An enumeration of turn angle kinds that declares no named members.
 */
namespace Services.Pcl.Utils
{
    public enum TurnAngleType
    {
    }
}
