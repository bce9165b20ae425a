/*
 * An enum with one member, F1AllF2All, which is 0 and the default.
 */
namespace Services.Pcl.Utils
{
    public enum FaceOrderMeasureRounds
    {
        F1AllF2All,
    }
}
