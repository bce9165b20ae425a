/*
 * Holds the north, east and elevation offsets applied to one surveyed point.
 */
namespace Services.Pcl.Utils
{
    /// <summary>
    /// 测量单点偏移量
    /// </summary>
    public class SinglePointOffset
    {
        public double northOffset;
        public double eastOffset;
        public double elevationOffset;

        /// <summary>
        /// 是否为默认配置
        /// </summary>
        /// <returns></returns>
        public bool IsDefaultValue()
        {
            // True only when all three offsets equal 0; a NaN offset counts as set.
            return northOffset.Equals(0d) && eastOffset.Equals(0d) && elevationOffset.Equals(0d);
        }
    }
}
