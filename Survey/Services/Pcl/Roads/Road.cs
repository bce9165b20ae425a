using System;
using System.Collections.Generic;

namespace Services.Pcl.Roads
{
    #region class Road 道路线形
    /// <summary>
    /// 道路线形
    /// </summary>
    public class Road
    {
        /// <summary>
        /// 线形名
        /// </summary>
        public string name;

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime;

        /// <summary>
        /// 平面定义方法
        /// </summary>
        public RoadHorizontalDefineMethod horizontalDefineMethod;

        /// <summary>
        /// 平面线形定义数据
        /// </summary>
        public List<RoadHorizontalDefineItem> listHorizontalItems;

        /// <summary>
        /// 纵断面线形定义数据
        /// </summary>
        public List<RoadVerticalDefineItem> listVerticalItems;

        /// <summary>
        /// 横断面-左侧定义链表
        /// </summary>
        public List<RoadTranverseDefineItem> listLeftTranverseItems;

        /// <summary>
        /// 横断面-右侧定义链表
        /// </summary>
        public List<RoadTranverseDefineItem> listRightTranverseItems;

        /// <summary>
        /// 交点链表
        /// </summary>
        public List<IntersectionPoint> listIntersectionPoints;
    }
    #endregion

    #region class IntersectionPoint 道路线形定义法-交点
    /// <summary>
    /// 道路线形定义法-交点
    /// </summary>
    public class IntersectionPoint
    {
        /// <summary>
        /// 交点名称
        /// </summary>
        public string pointName;

        /// <summary>
        /// 交点里程
        /// </summary>
        public double pointStation;

        /// <summary>
        /// 交点北坐标
        /// </summary>
        public double pointNorth;

        /// <summary>
        /// 交点东坐标
        /// </summary>
        public double pointEast;

        /// <summary>
        /// 交点曲线半径
        /// </summary>
        public double pointCurveRadius;

        /// <summary>
        /// 缓和曲线参数LS1
        /// </summary>
        public double pointTransitionCurveLS1;

        /// <summary>
        /// 缓和曲线参数LS2
        /// </summary>
        public double pointTransitionCurveLS2;

        /// <summary>
        /// 交点角度(弧度)
        /// </summary>
        public double Angle;

        /// <summary>
        /// 切线长T1
        /// </summary>
        public double T1;

        /// <summary>
        /// 切线长T2
        /// </summary>
        public double T2;

        /// <summary>
        /// 曲线长L
        /// </summary>
        public double L;

        /// <summary>
        /// 外矢距E
        /// </summary>
        public double E;

        /// <summary>
        /// 进入下一个交点的直线长
        /// </summary>
        public double LengthOfLine;

        /// <summary>
        /// 下一交点距离
        /// </summary>
        public double distanceOfIntersection;

        /// <summary>
        /// 下一交点方位角
        /// </summary>
        public double distanceAzimuth;

        /// <summary>
        /// 直圆曲线起点里程(直-缓-圆中的ZH点)
        /// </summary>
        public double ZH_Station;

        /// <summary>
        /// 缓圆曲线起点里程(直-缓-圆中的HY点)
        /// </summary>
        public double HY_Station;

        /// <summary>
        /// 曲线中点里程(直-缓-圆中的QZ点)
        /// </summary>
        public double QZ_Station;

        /// <summary>
        /// 圆缓曲线起点里程(直-缓-圆中的YH点)
        /// </summary>
        public double YH_Station;

        /// <summary>
        /// 曲线终点里程(直-缓-圆中的HZ点)
        /// </summary>
        public double HZ_Station;
    }
    #endregion

    #region class RoadHorizontalDefineItem 道路线形-平面定义-定义模式
    /// <summary>
    /// 平面线形定义-平面定义
    /// </summary>
    public class RoadHorizontalDefineItem
    {
        /// <summary>
        /// 起点名
        /// </summary>
        public string startPointName;

        /// <summary>
        /// 起点里程(单位：米)
        /// </summary>
        public double startStation;

        /// <summary>
        /// 终点里程(单位:米)
        /// </summary>
        public double endStation;

        /// <summary>
        /// 长度(单位：米)
        /// </summary>
        public double length;

        /// <summary>
        /// 起点北坐标(从左至右)
        /// </summary>
        public double startNorth;

        /// <summary>
        /// 起点东坐标(从左至右)
        /// </summary>
        public double startEast;

        /// <summary>
        /// 北东方位角(弧度)
        /// </summary>
        public double azimuth;

        /// <summary>
        /// 起点半径(单位：米)
        /// </summary>
        public double startRadius;

        /// <summary>
        /// 终点半径(单位:米)
        /// </summary>
        public double endRadius;

        /// <summary>
        /// 线型有直线、缓和曲线与圆曲线之分,且有左转或右转。
        /// 直线:Line
        /// 左转弯:Left
        /// 右转弯:Right
        /// </summary>
        public RoadItemDirection direction;
    }
    #endregion

    #region class RoadVerticalDefineItem 道路线形-纵断面定义-定义模式
    /// <summary>
    /// 纵断面线形定义-纵断面定义
    /// </summary>
    public class RoadVerticalDefineItem
    {
        /// <summary>
        /// 起点桩号
        /// </summary>
        public double slopeChangeStation;

        /// <summary>
        /// 起点高程
        /// </summary>
        public double slopeChangeElevation;

        /// <summary>
        /// 曲线半径
        /// </summary>
        public double curveRadius;

        /// <summary>
        /// 该定义点后路线上个点参数
        /// </summary>
        public RoadVerticalParameter parameters;
    }
    #endregion

    #region class RoadTranverseDefineItem 道路线形-横断面定义-定义模式
    /// <summary>
    /// 横断面线形定义-横断面定义
    /// </summary>
    public class RoadTranverseDefineItem
    {
        /// <summary>
        /// 该线段横断面坡度
        /// </summary>
        public double slope;

        /// <summary>
        /// 该线段横断面宽度
        /// </summary>
        public double width;

        /// <summary>
        /// 该线段横断面距中桩距离(左+ 右-)
        /// </summary>
        public double distanceToCenter;

        /// <summary>
        /// 线段至道路边缘上下坡度值,只有在最后一条线段中才生效
        /// </summary>
        public double endSlopeElevation;
    }
    #endregion

    #region 道路枚举类型
    /// <summary>
    /// 平面定义类型
    /// </summary>
    public enum RoadHorizontalDefineMethod
    {
        /// <summary>
        /// 未定义
        /// </summary>
        None,

        /// <summary>
        /// 定义模式
        /// </summary>
        PI,

        /// <summary>
        /// 构造元素模式
        /// </summary>
        Element,

        /// <summary>
        /// The names the road definition screens use for the same methods.
        /// </summary>
        impossible = None,
        Intersection = PI,
        hItemList = Element
    }

    /// <summary>
    /// 声明平面线形基本元素类型
    /// </summary>
    public enum RoadHorizontalElementType
    {
        /// <summary>
        /// 直线
        /// </summary>
        Line,

        /// <summary>
        /// 圆弧
        /// </summary>
        Arc,

        /// <summary>
        /// 渐变线
        /// </summary>
        Transition
    }

    /// <summary>
    /// 道路平面线形方向类型
    /// </summary>
    public enum RoadItemDirection
    {
        /// <summary>
        /// 直线
        /// </summary>
        Line = 0,

        /// <summary>
        /// 左转弯
        /// </summary>
        Left = -1,

        /// <summary>
        /// 右转弯
        /// </summary>
        Right = 1,

        Unknown = Line
    }

    #endregion
}
