/*
 * An enum with no named members; its only default value is 0.
 */
namespace Services.Pcl.Utils
{
    public enum DxfOrientation
    {
    }
}
