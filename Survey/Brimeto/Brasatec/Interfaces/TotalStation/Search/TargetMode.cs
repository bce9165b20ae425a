/*
 * Values that a target mode search parameter can select.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public enum TargetMode
    {
    }
}
