/*
 * Parameter kinds, one for each search parameter interface of the matching name.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public enum SearchParameterType
    {
        AbsoluteAngles,
        HorizontalAngle,
        Mode,
        RelativeAngles,
        TargetMode,
        View
    }
}
