using System.Collections.Generic;
using Services.Pcl.Poco;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Units;

namespace Services.Pcl.Roads
{
    /// <summary>
    /// 设计道路水平平面曲线
    /// </summary>
    public class AlignmentHorizontal:NamePoco
    {
        /// <summary>
        /// 水平平面线计算方式
        /// </summary>
        public AlignmentHorizontalDefineMethod horizontalDefineMethod;

        /// <summary>
        /// 切线列表
        /// </summary>
        public List<AlignmentHorizontalElement> alignmentHorizontalElements;
        /// <summary>
        /// 交点列表
        /// </summary>
        public List<AlignmentIntersectionPoint> alignmentIntersectionPoints;

        /// <summary>
        /// 中线起始桩号
        /// </summary>
        public double StartStation { get; set; }
        /// <summary>
        /// 中线终止桩号
        /// </summary>
        public double EndStation { get; set; }
        /// <summary>
        /// 坐标计算间距
        /// </summary>
        public double Interval { get; set; }
    }

    /// <summary>
    /// 水平曲线交点
    /// </summary>
    public class AlignmentIntersectionPoint
    {
        /// <summary>
        /// 交点类型
        /// </summary>
        public AlignmentHorizontalIntersectionPointType type;
        /// <summary>
        /// 交点坐标
        /// </summary>
        public PointPoco point;
        /// <summary>
        /// 交点中线起始桩号
        /// </summary>
        public double station;
        /// <summary>
        /// 曲线半径
        /// </summary>
        public double curveRadius;
        /// <summary>
        /// 上一直缓长
        /// </summary>
        public double LS1;
        /// <summary>
        /// 下一直缓长
        /// </summary>
        public double LS2;
        /// <summary>
        /// 偏优弧度
        /// </summary>
        public double Angle;
        /// <summary>
        /// T1
        /// </summary>
        public double T1;
        /// <summary>
        /// T2
        /// </summary>
        public double T2;
        /// <summary>
        /// 曲线总长
        /// </summary>
        public double L;
        /// <summary>
        /// 外矢距
        /// </summary>
        public double E;
        /// <summary>
        /// 直线长度
        /// </summary>
        public double LengthOfLine;
        /// <summary>
        /// 交点距离
        /// </summary>
        public double distanceOfIntersection;
        /// <summary>
        /// 方位角
        /// </summary>
        public double distanceAzimuth;

        /// <summary>
        /// Key stations of the curve, filled by CalcIntersectionStation in increasing order ZH
        /// &lt;= HY &lt;= QZ &lt;= YH &lt;= HZ; TransferIntersectionToXYF relies on that order to
        /// cut the curve into line, transition, arc and transition elements.
        /// </summary>
        public double ZH_Station;
        /// <summary>
        /// HY is ZH plus LS1, so it equals ZH when there is no entry transition, and the transition
        /// element is then skipped.
        /// </summary>
        public double HY_Station;
        public double QZ_Station;
        /// <summary>
        /// YH is ZH + L - LS2; QZ lies midway between HY and YH.
        /// </summary>
        public double YH_Station;
        /// <summary>
        /// HZ is ZH + L, the station where the curve hands back to a straight line.
        /// </summary>
        public double HZ_Station;
    }

    /// <summary>
    /// 水平曲线参数
    /// </summary>
    public class AlignmentHorizontalElement
    {
        /// <summary>
        /// 曲线要素类型
        /// </summary>
        public AlignmentHorizontalElementType type;
        /// <summary>
        /// 起点桩号
        /// </summary>
        public double startStation;
        /// <summary>
        /// 终点桩号
        /// </summary>
        public double endStation;
        /// <summary>
        /// 弧长
        /// </summary>
        public double length;
        /// <summary>
        /// 方位角
        /// </summary>
        public double azimuth;
        /// <summary>
        /// 起点半径
        /// </summary>
        public double startRadius;
        /// <summary>
        /// 终点半径
        /// </summary>
        public double endRadius;
        /// <summary>
        /// 转向
        /// </summary>
        public LineDirection direction;
        /// <summary>
        /// 起点坐标
        /// </summary>
        public PointPoco startPoint = new PointPoco();
    }
}
