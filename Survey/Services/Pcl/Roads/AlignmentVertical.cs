namespace Services.Pcl.Roads
{
    /// <summary>
    /// 竖曲线参数
    /// </summary>
    public class AlignmentVertical
    {
        /// <summary>
        /// 类型
        /// </summary>
        public AlignmentVerticalElementType type;
        /// <summary>
        /// 中线桩号
        /// </summary>
        public double station;
        /// <summary>
        /// 高程
        /// </summary>
        public double elevation;
        /// <summary>
        /// 半径
        /// </summary>
        public double curveRadius;

        /// <summary>
        /// 竖曲线计算要素
        /// </summary>
        public RoadVerticalParameter parameters;
    }

    /// <summary>
    /// 竖曲线计算要素
    /// </summary>
    public class RoadVerticalParameter
    {
        /// <summary>
        /// 上一段坡度
        /// </summary>
        public double slopeL1;
        /// <summary>
        /// 下一段坡度
        /// </summary>
        public double slopeL2;
        /// <summary>
        /// 曲线长
        /// </summary>
        public double curveLength;
        /// <summary>
        /// 切线长度
        /// </summary>
        public double tangentLength;
        /// <summary>
        /// 外矢距
        /// </summary>
        public double externalDistance;
        /// <summary>
        /// Start of the vertical curve, equal to the grade-change station minus the tangent length.
        /// </summary>
        public double mileageZY;
        /// <summary>
        /// End of the vertical curve, equal to mileageZY plus curveLength; Calc_ElevationByStation
        /// uses it to choose which grade change governs a station.
        /// </summary>
        public double mileageYZ;
    }
}
