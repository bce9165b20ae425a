/*
 * Declares no values; only the default zero of this enum exists.
 */
namespace Services.Pcl.Roads
{
    public enum AlignmentVerticalElementType
    {
    }
}
