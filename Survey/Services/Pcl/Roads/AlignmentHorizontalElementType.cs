/*
 * Tags each horizontal alignment element as line, arc or transition.
 */
namespace Services.Pcl.Roads
{
    /// <summary>
    /// 平面线形要素类型
    /// </summary>
    public enum AlignmentHorizontalElementType
    {
        Line,
        Arc,
        Transition
    }
}
