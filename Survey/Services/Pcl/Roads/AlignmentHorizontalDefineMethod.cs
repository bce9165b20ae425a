/*
 * Declares no values, so only the enum's default zero can exist.
 */
namespace Services.Pcl.Roads
{
    public enum AlignmentHorizontalDefineMethod
    {
    }
}
