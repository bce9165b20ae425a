namespace Services.Pcl.Roads
{
    /// <summary>
    /// 断面横坡
    /// </summary>
    public class AlignmentCrossSection
    {
        /// <summary>
        /// 横坡
        /// </summary>
        public double slope;
        /// <summary>
        /// 宽度
        /// </summary>
        public double width;
        /// <summary>
        /// 距中线距离　
        /// </summary>
        public double distanceToCenter;
        /// <summary>
        /// 横坡端点高程
        /// </summary>
        public double endSlopeElevation;

    }
}
