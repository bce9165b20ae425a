/*
 * Models a circular arc by a center coordinate, a radius, and start and end angles, measured
 * counterclockwise from east in the geometric system. From these it builds a latitude/longitude
 * bounding box or a densified line string. GetBoundingBox turns the radius into degree offsets
 * around the center and builds a full square and four half squares. It picks one of them from the
 * swept angle, using IsCrossQuadrant to find the axis a short arc passes and GetEnvelopeLLByAxis
 * to map that axis to a half square; any sweep over 180 degrees gets the full square. ToLineString
 * steps through the sweep, converts each geometric angle to a geographic bearing, and asks the
 * current context's geodetic calculator for a point at Radius from the center. Area and Length use
 * the same calculator, and equality and hashing compare radius, center and the angles as stored.
 */
using System;
using Brimeto.Ems.Base;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Cross.Mathematic;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Units;
using System.Collections.Generic;

namespace Brimeto.Ems.Geometries
{
    /// <summary>
    /// 表示弧的类
    /// </summary>
    /// <remarks>
    /// <para>以地图的投影坐标系为参考的平面直角坐标系沿顺时针旋转90°后的坐标系称为地理坐标系，后文中的“几何坐标系”用于指代笛卡尔坐标系，“地理坐标系”用于指代地理坐标系。</para>
    /// <para>地理坐标系中的角度称为地理角度，其取值为[0,360)区间内的值；几何坐标系中的角度称为几何角度，其取值为[-180, 180)区间内的值。</para>
    /// <para>地理角度与几何角度遵循以下顺逆时针关系:（1）地理角度增大的方向，几何角度反而减小；（2）几何角度等于90-地理角度</para>
    /// <para>(3)旋转方向顺时针为正，逆时针为负。</para>
    /// </remarks>
    [Code(Developers.Ryan)]
    public class Arc : Geometry, ISurface
    {
        /// <summary>
        /// 初始化<see cref="Arc"/>类的新实例
        /// </summary>
        public Arc()
        {
            // Leaves Center null, which is exactly what IsEmpty tests, so this instance and the
            // shared Empty field report as empty. GetBoundingBox reads Center.Latitude without a
            // check, so it needs a non-empty arc.
            Center = null;
            Radius = 0.0;
            StartAngle = 0.0;
            EndAngle = 0.0;
        }

        /// <summary>
        /// 初始化<see cref="Arc"/>类的新实例(几何弧，坐标系统一为笛卡尔坐标系)
        /// </summary>
        /// <param name="center">中心点</param>
        /// <param name="radius">半径</param>
        /// <param name="startAngle">起始角</param>
        /// <param name="endAngle">终止角</param>
        public Arc(Coordinate center, double radius, double startAngle, double endAngle)
        {
            // The center is stored as given, so a null center here also yields an empty arc; the
            // angles are not reduced to any range.
            Center = center;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        /// <summary>
        /// 初始化<see cref="Arc"/>类的新实例
        /// </summary>
        /// <param name="x">中心点X/E坐标</param>
        /// <param name="y">中心点Y/N坐标</param>
        /// <param name="coordinateType">坐标类型</param>
        /// <param name="radius">半径</param>
        /// <param name="startAngle">起始角</param>
        /// <param name="endAngle">终止角</param>
        /// <param name="latitude">纬度</param>
        /// <param name="longitude">经度</param>
        public Arc(double x, double y, CoordinateType coordinateType, double radius, double startAngle, double endAngle,
            double latitude = double.NaN, double longitude = double.NaN)
        {
            // Latitude and longitude default to NaN; GetBoundingBox reads only the center's
            // Latitude and Longitude, not x and y.
            Center = new Coordinate(x, y, coordinateType, latitude, longitude);
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        /// <summary>
        /// 初始化<see cref="Arc"/>类的新实例
        /// </summary>
        /// <param name="x">中心点X/E坐标</param>
        /// <param name="y">中心点Y/N坐标</param>
        /// <param name="z">中心点Z坐标</param>
        /// <param name="coordinateType">坐标类型</param>
        /// <param name="radius">半径</param>
        /// <param name="startAngle">起始角</param>
        /// <param name="endAngle">终止角</param>
        /// <param name="latitude">纬度</param>
        /// <param name="longitude">经度</param>
        /// <param name="height">大地高</param>
        public Arc(double x, double y, double z, CoordinateType coordinateType, double radius, double startAngle, double endAngle,
            double latitude = double.NaN, double longitude = double.NaN, double height = double.NaN)
        {
            // Same as the 2D form but with a CoordinateZ center, so Is3D and IsMeasured reflect
            // whatever that center reports.
            Center = new CoordinateZ(x, y, z, coordinateType, latitude, longitude, height);
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        /// <summary>
        /// 初始化<see cref="Arc"/>类的新实例
        /// </summary>
        /// <param name="x">中心点X/E坐标</param>
        /// <param name="y">中心点Y/N坐标</param>
        /// <param name="z">中心点Z坐标</param>
        /// <param name="coordinateType">坐标类型</param>
        /// <param name="measure">测量值</param>
        /// <param name="radius">半径</param>
        /// <param name="startAngle">起始角</param>
        /// <param name="endAngle">终止角</param>
        /// <param name="latitude">纬度</param>
        /// <param name="longitude">经度</param>
        /// <param name="height">大地高</param>
        public Arc(double x, double y, double z, CoordinateType coordinateType, double measure, double radius, double startAngle, double endAngle,
            double latitude = double.NaN, double longitude = double.NaN, double height = double.NaN)
        {
            // Measure is handed to CoordinateZM before coordinateType, following that
            // constructor's order rather than this signature's.
            Center = new CoordinateZM(x, y, z, measure, coordinateType, latitude, longitude, height);
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        /// <summary>
        /// 空曲线
        /// </summary>
        public static readonly Arc Empty = new Arc();
        
        #region [Property]

        /// <summary>
        /// 圆心
        /// </summary>
        public Coordinate Center { get; private set; }

        /// <summary>
        /// 半径
        /// </summary>
        public double Radius { get; private set; }

        /// <summary>
        /// 起始角
        /// </summary>
        public double StartAngle { get; private set; }

        /// <summary>
        /// 终止角
        /// </summary>
        public double EndAngle { get; private set; }

        /// <summary>
        /// 几何类型
        /// </summary>
        public override GeometryType Type
        {
            // Fixed for every instance, including empty arcs.
            get { return GeometryType.Arc; }
        }

        #endregion

        #region [求最小外包矩形]

        /// <summary>
        /// 求最小外包矩形
        /// </summary>
        /// <returns>返回圆弧最小包围盒</returns>
        public override EnvelopeLL GetBoundingBox()
        {
            //以几何弧圆心为中心绘制正方形，获取东西南北四个方向的坐标（正方形）
            double latPerMeter = Radius / 111120;
            // Radius divided by 111120 gives the latitude offset in degrees, and the longitude
            // offset is further divided by the cosine of the center latitude. For example, radius
            // 1111.2 gives 0.01 degrees of latitude, and at latitude 60 (cosine 0.5) it gives 0.02
            // degrees of longitude.
            double lonPerMeter = Radius / 111120 / Math.Cos(Brimeto.Ems.Units.Degree.ToRadian(Center.Latitude));
            //square
            EnvelopeLL square = new EnvelopeLL(
                Center.Longitude - lonPerMeter,
                Center.Latitude - latPerMeter,
                Center.Longitude + lonPerMeter,
                Center.Latitude + latPerMeter);

            //leftHalfSquare
            EnvelopeLL leftHalfSquare = new EnvelopeLL(
                Center.Longitude - lonPerMeter,
                Center.Latitude - latPerMeter,
                Center.Longitude,
                Center.Latitude + latPerMeter);

            //bottomHalfSquare
            EnvelopeLL bottomHalfSquare = new EnvelopeLL(
                Center.Longitude - lonPerMeter,
                Center.Latitude - latPerMeter,
                Center.Longitude + lonPerMeter,
                Center.Latitude);

            //rightHalfSquare
            EnvelopeLL rightHalfSquare = new EnvelopeLL(
                Center.Longitude,
                Center.Latitude - latPerMeter,
                Center.Longitude + lonPerMeter,
                Center.Latitude + latPerMeter);

            //topHalfSquare
            EnvelopeLL topHalfSquare = new EnvelopeLL(
                Center.Longitude - lonPerMeter,
                Center.Latitude,
                Center.Longitude + lonPerMeter,
                Center.Latitude + latPerMeter);

            //计算弧所占角度
            double pieAngle = MathTool.ModPositive(EndAngle - StartAngle, 360);
            // 弧没有超过半圆，需有以下两种情况：
            //  A、截取了四个象限中某一个象限中连续的一段；
            //  B、截取了象限交叉处的一段,且交叉处为几何坐标系下的坐标轴；
            if (pieAngle <= 180)
            {
                // Set by IsCrossQuadrant to 0, 90, 180 or 270, or to -1 when no axis is crossed.
                double axis;
                //未超过半圆的一半
                if (pieAngle <= 90)
                {
                    //情况B：被象限交叉处的坐标轴截弧；
                    if (IsCrossQuadrant(MathTool.ModPositive(StartAngle, 360), MathTool.ModPositive(EndAngle, 360), out axis))
                    {
                        // A sweep of at most 90 degrees can cross only one axis, so it fits in one
                        // half square. For example, 60 to 120 crosses 90 and gets the top half,
                        // and 350 to 20 crosses 0 and gets the right half.
                        return GetEnvelopeLLByAxis(axis, topHalfSquare, leftHalfSquare, bottomHalfSquare, rightHalfSquare, square);
                    }
                    //情况A：则只存在几何坐标系的一个象限中
                    //1.必然在第一象限
                    if (StartAngle >= 0 && StartAngle < 90)
                    {
                        // Reached only when no axis is crossed, so the whole arc lies in the
                        // quadrant of StartAngle, e.g. 30 to 60 gives the north-east quarter.
                        // These tests read StartAngle as stored, so a start such as -30 or 400
                        // matches none of them.
                        return new EnvelopeLL(
                            Center.Longitude,
                            Center.Latitude,
                            Center.Longitude + lonPerMeter,
                            Center.Latitude + latPerMeter);
                    }
                    //2.必然在第二象限
                    if (StartAngle >= 90 && StartAngle < 180)
                    {
                        // North-west quarter, e.g. an arc from 100 to 170, which crosses no axis.
                        return new EnvelopeLL(
                            Center.Longitude - lonPerMeter,
                            Center.Latitude,
                            Center.Longitude,
                            Center.Latitude + latPerMeter);
                    }
                    //3.必然在第三象限
                    else if (StartAngle >= 180 && StartAngle < 270)
                    {
                        // South-west quarter, for starts in [180, 270).
                        return new EnvelopeLL(
                            Center.Longitude - lonPerMeter,
                            Center.Latitude - latPerMeter,
                            Center.Longitude,
                            Center.Latitude);
                    }
                    //4.必然在第四象限
                    else if (StartAngle >= 270 && StartAngle < 360)
                    {
                        // South-east quarter, for starts in [270, 360).
                        return new EnvelopeLL(
                            Center.Longitude,
                            Center.Latitude - latPerMeter,
                            Center.Longitude + lonPerMeter,
                            Center.Latitude);
                    }
                    //5.其余情况返回完整正方形
                    else
                    {
                        // Only arcs whose stored StartAngle lies outside [0, 360) get here.
                        return square;
                    }
                }
                //已经够到半圆，分三种情况
                else
                {
                    //情况B，前提半圆下，起始坐标与终止坐标必然跨越两个象限，至多跨越三个象限；
                    //1.先确定它是否跨越四个象限，如果没有跨越，则只在三个象限中形成，此时圆弧最小包围盒为完整正方形
                    double axis1 = -1, axis2 = -1;
                    // Splitting the sweep at StartAngle + 90 makes each half at most 90 degrees,
                    // so each can be tested with IsCrossQuadrant. For example, 10 to 150 splits at
                    // 100: 10–100 crosses 90 and 100–150 crosses nothing, so the top half square
                    // is returned below.
                    double middleAngle = MathTool.ModPositive(StartAngle + 90, 360);
                    // The && short-circuits, so if the first half crosses nothing, axis1 is -1 and
                    // the later GetEnvelopeLLByAxis call returns the full square. If only the
                    // first half crosses, axis1 picks the half square.
                    if (IsCrossQuadrant(MathTool.ModPositive(StartAngle, 360), middleAngle, out axis1) && IsCrossQuadrant(middleAngle, MathTool.ModPositive(EndAngle, 360), out axis2))
                    {
                        // Both halves cross an axis, so the arc spans two axes. For example, 45 to
                        // 200: 45–135 crosses 90 and 135–200 crosses 180.
                        return square;
                    }
                    //2.ok，再确定圆弧跨越了哪一个象限，且只有三种情况
                    return GetEnvelopeLLByAxis(axis1, topHalfSquare, leftHalfSquare, bottomHalfSquare, rightHalfSquare, square);
                }
            }
            //圆弧只在四个象限中形成,此时圆弧最小包围盒为完整正方形
            return square;
        }

        /// <summary>
        /// 该圆弧起始端和终止端是否穿越几何分象限线（几何象限坐标轴）
        /// </summary>
        /// <param name="startAngle">起始角</param>
        /// <param name="endAngle">终止角</param>
        /// <param name="axis">几何坐标轴（几何分象限线所处的角度）</param>
        /// <returns>若穿越象限线则返回真，否则返回假</returns>
        private bool IsCrossQuadrant(double startAngle, double endAngle, out double axis)
        {
            //在几何坐标第一象限与第二象限上截取的部分穿过了90°线
            if (startAngle >= 0 && startAngle <= 90 && endAngle >= 90 && endAngle <= 180)
            {
                // Ranges are inclusive and tested in order, so an endpoint exactly on an axis
                // counts as crossing it, and the first matching test wins. For example, (90, 180)
                // returns axis 90, not 180.
                axis = 90;
                return true;
            }

            //在几何坐标第二象限与第三象限上截取的部分穿过了180°线
            if (startAngle >= 90 && startAngle <= 180 && endAngle >= 180 && endAngle <= 270)
            {
                axis = 180;
                return true;
            }

            //在几何坐标第三象限与第四象限上截取的部分穿过了270°线
            if (startAngle >= 180 && startAngle <= 270 && endAngle >= 270 && endAngle <= 360)
            {
                axis = 270;
                return true;
            }

            //在几何坐标第四象限与第一象限上截取的部分穿过了0°线
            if (startAngle >= 270 && startAngle <= 360 && endAngle >= 0 && endAngle <= 90)
            {
                axis = 0;
                return true;
            }

            // Also reached when both ends lie in one quadrant, or when they are more than one axis
            // apart, e.g. (30, 60) or (45, 200).
            axis = -1;
            return false;
        }

        /// <summary>
        /// 通过确定圆心所处几何坐标轴位置，然后进行四个象限的几何正方形截取，获得最小包围盒 
        /// </summary>
        /// <param name="axis">几何坐标轴位置所处的角度</param>
        /// <param name="topHalfSquare">上半正方形</param>
        /// <param name="leftHalfSquare">左半正方形</param>
        /// <param name="bottomHalfSquare">下半正方形</param>
        /// <param name="rightHalfSquare">右半正方形</param>
        /// <param name="fullSquare">完整正方形</param>
        /// <returns>四个象限的几何正方形截取（截取部分为最小包围盒）</returns>
        private EnvelopeLL GetEnvelopeLLByAxis(double axis, EnvelopeLL topHalfSquare, EnvelopeLL leftHalfSquare, 
            EnvelopeLL bottomHalfSquare, EnvelopeLL rightHalfSquare, EnvelopeLL fullSquare)
        {
            //截取的上半正方形为最小外包矩形
            if (axis == 90)
            {
                // Axis values here come only from IsCrossQuadrant's constants, so the exact ==
                // comparisons match them.
                return topHalfSquare;
            }
            //截取的左半正方形为最小外包矩形
            if (axis == 180)
            {
                return leftHalfSquare;
            }
            //截取的下半正方形为最小外包矩形
            if (axis == 270)
            {
                return bottomHalfSquare;
            }
            //截取的右半正方形为最小外包矩形
            if (axis == 0)
            {
                return rightHalfSquare;
            }

            // Reached for axis -1, meaning no crossing was found.
            return fullSquare;
        }

        #endregion

        #region [Geometry Calculation]

        #region [求面积]

        /// <summary>
        /// 使用当前上下文的大地测量计算器求几何曲线的面积
        /// </summary>
        public SquareMeter Area
        {
            // Not cached: each read asks the calculator of whichever GeoContext is current at that
            // moment.
            get { return GeoContext.Current.GeodeticCalculator.CalculateArea(this); }
        }

        #endregion

        #region [求长度]

        /// <summary>
        /// 使用当前上下文的大地测量计算器求几何曲线的长度
        /// </summary>
        public Meter Length
        {
            // Like Area, this is recomputed through the current context's calculator on every
            // read.
            get { return GeoContext.Current.GeodeticCalculator.CalculateLength(this); }
        }

        #endregion

        #endregion

        #region [Geometry共有方法]

        /// <summary>
        /// 是否为空
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // Radius and angles are ignored, so an arc with a center and zero radius is not
                // empty.
                return (Center == null);
            }
        }

        /// <summary>
        /// 是否为3D
        /// </summary>
        public override bool Is3D
        {
            // The null check lets an empty arc answer false instead of throwing.
            get { return Center != null && Center.Is3D; }
        }

        /// <summary>
        /// 是否为3DM
        /// </summary>
        public override bool IsMeasured
        {
            // Guarded like Is3D, so the empty arc reports false.
            get { return Center != null && Center.IsMeasured; }
        }

        #endregion

        #region [Spatial Operation]

        /// <summary>
        /// 转换为LineString(将弧按分辨率转换为线串)
        /// </summary>
        /// <param name="splitAngle">分辨率角度（注：控制误差）</param>
        /// <returns>分辨率为splitAngle的几何弧线串</returns>
        public LineString ToLineString(double splitAngle = 5.0)
        {
            // The sweep is reduced with MathTool.ModPositive, so 350 to 20 sweeps 30 degrees.
            double pieAngle = MathTool.ModPositive(EndAngle - StartAngle, 360);
            // Truncating division counts the whole steps of splitAngle that fit in the sweep, e.g.
            // 182 / 5 gives 36.
            int num = (int)(pieAngle / splitAngle);
            // At least 36 steps are enforced by shrinking splitAngle. A 100 degree sweep at 5
            // degrees would give 20 steps and becomes 36 steps of about 2.78. A zero sweep makes
            // splitAngle 0, so all points sit at StartAngle.
            if (num < 36)
            {
                num = 36;
                splitAngle = pieAngle / num;
            }
            // This is the part of the sweep left after the whole steps, e.g. 182 minus 36 × 5
            // leaves 2.
            double lastAngle = pieAngle - splitAngle * num;
            List<Coordinate> coordinates = new List<Coordinate>();
            // The inclusive bound yields num + 1 points. Each one converts StartAngle plus i steps
            // to a geographic bearing and takes Coordinate2 of the orthodromic line the calculator
            // builds from Center with that bearing and Radius.
            for (int i = 0; i <= num; ++i)
            {
                Coordinate coordinate = GeoContext.Current.GeodeticCalculator.CalculateOrthodromicLine(
                    Center, TransformCartesianAngleAndGeographicAngle(MathTool.ModPositive(StartAngle + splitAngle * i, 360)), Radius).Coordinate2;
                coordinates.Add(coordinate);
            }

            //余下的角度不足（小于）一个分辨率的角度，则推上至有一个点取弧的终止角计算获取一个坐标点，保证弧线的尾端
            if (lastAngle > 0)
            {
                // Appends the point at EndAngle itself, so the line string ends on the arc's end
                // when whole steps stop short. With 182 degrees this gives 37 stepped points plus
                // this one.
                Coordinate lastEndCoordinate = GeoContext.Current.GeodeticCalculator.CalculateOrthodromicLine(
                    Center, TransformCartesianAngleAndGeographicAngle(MathTool.ModPositive(EndAngle, 360)), Radius).Coordinate2;
                coordinates.Add(lastEndCoordinate);
            }

            // Points run in increasing geometric angle, i.e. counterclockwise from StartAngle to
            // EndAngle.
            return new LineString(coordinates);
        }

        #endregion

        #region [角度转换与相等判断]

        /// <summary>
        /// 将笛卡尔坐标角度转化为地理坐标角度
        /// </summary>
        /// <param name="angle">几何角度</param>
        /// <returns>地理角度</returns>
        public static double TransformCartesianAngleAndGeographicAngle(double angle)
        {
            // Maps geometric 0 (east) to geographic 90 and geometric 90 (north) to 0. For example,
            // 30 gives 60, 180 gives 270, and -30 gives 120. Since 90 - (90 - a) equals a, the
            // same formula also converts geographic angles back to geometric ones.
            return MathTool.ModPositive(90 - angle, 360);
        }

        /// <summary>
        /// 使用指定的EqualityOptions确定两个对象是否相等
        /// </summary>
        public override bool Equals(object obj, SpatialEqualityOptions options)
        {
            // Angles are compared as stored with double.Equals, so arcs differing only by a full
            // turn, such as 0 and 360, are unequal; only the center comparison uses the options.
            Arc arc = obj as Arc;
            return arc != null && 
                   Radius.Equals(arc.Radius) && 
                   SpatialObject.Equals(Center, arc.Center, options) && 
                   StartAngle.Equals(arc.StartAngle) && 
                   EndAngle.Equals(arc.EndAngle);
        }

        /// <summary>
        /// 相等判断
        /// </summary>
        /// <returns>
        /// 当且仅当两对象相等时返回true
        /// </returns>
        /// <param name="obj">要和当前对象对比的object对象</param>
        public override bool Equals(object obj)
        {
            // Delegates to the base class, not to the options-based overload above.
            return base.Equals(obj);
        }

        /// <summary>
        /// 哈希值
        /// </summary>
        /// <returns>
        /// 适合作为哈希表的哈系值
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the base hash, matching Equals(object) rather than the options-based pair.
            return base.GetHashCode();
        }

        /// <summary>
        /// 哈希值
        /// </summary>
        /// <returns>
        /// 一个适合于在hashtable中使用的哈希值
        /// </returns>
        /// <param name="options">比较时使用的选项</param>
        public override int GetHashCode(SpatialEqualityOptions options)
        {
            // Multiplication binds tighter than ^, so the radius, start and end hashes are each
            // scaled by 397 before all four values are XORed. Because start and end share the
            // factor, swapping them gives the same hash. A null center contributes 0.
            return Radius.GetHashCode() * 397 ^
                (Center != null ? Center.GetHashCode(options) : 0) ^
                StartAngle.GetHashCode() * 397 ^
                EndAngle.GetHashCode() * 397;
        }

        /// <summary>
        /// 等于运算符重载
        /// </summary>
        /// <param name="left">To compare with left object</param>
        /// <param name="right">To compare with right object</param>
        /// <returns>
        /// 两个对象相等时返回真，否则返回否
        /// </returns>
        public static bool operator ==(Arc left, Arc right)
        {
            // Calls the static object.Equals, which returns true for the same reference or two
            // nulls and false when only one side is null. Otherwise it calls the virtual
            // Equals(object), not the options-based overload.
            return Equals(left, right);
        }

        /// <summary>
        /// 不等于运算符重载
        /// </summary>
        /// <param name="left">To compare with left object</param>
        /// <param name="right">To compare with right object</param>
        /// <returns>
        /// 两个对象不等时返回真，否则返回否
        /// </returns>
        public static bool operator !=(Arc left, Arc right)
        {
            // Defined through == so the two operators always agree.
            return !(left == right);
        }

        #endregion
    }
}
