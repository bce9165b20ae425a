/*
 * Turns a road given by intersection points into horizontal elements. InitIntersectionElements
 * works out each interior point's deflection, tangent lengths, curve length and external distance
 * from its radius and transition lengths. CalcIntersectionStation then chains stations along the
 * road and derives each point's ZH, HY, QZ, YH and HZ stations. TransferIntersectionToXYF walks
 * those key stations in order, emitting a line, transition or arc for each gap and starting each
 * element where RoadXYF.Calc_NE places the end of the one before, so CalcIntersectionStation has
 * to run first. The IntersectionPoint overloads convert through RoadAlignment and run the same
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Services.Pcl.Utils;
using Brimeto.Ems.Definition;

namespace Services.Pcl.Roads
{
    /// <summary>
    /// 道路交点计算
    /// </summary>
    public class RoadIntersection
    {
        /// <summary>
        /// 交点法生成 水平线型
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public static List<AlignmentHorizontalElement> TransferIntersectionToXYF(List<AlignmentIntersectionPoint> points)
        {
            // Any exception yields an empty list, as fewer than two points do.
            try
            {
                var roadItems = new List<AlignmentHorizontalElement>();
                // Key stations within 0.0005 of the last element's end count as reached, so no
                // element of near-zero length is emitted; a point with LS1 of 0 has HY equal to ZH
                // and goes straight from line to arc.
                const double interval = 0.0005;
                // lastStation is the end station of the last element added; first indexes the
                // point whose key stations are being consumed.
                double lastStation = 0;
                var first = 0;
                if (points.Count < 2)
                {
                    return roadItems;
                }
                while (first < points.Count)
                {
                    var item2 = new AlignmentHorizontalElement();
                    // The first element starts at point 0 with the bearing toward point 1, and
                    // first moves to point 1 within the same pass.
                    if (first == 0)
                    {
                        item2.startStation = points[0].station;
                        item2.startPoint.North = points[0].point.North;
                        item2.startPoint.East = points[0].point.East;
                        item2.azimuth = points[1].distanceAzimuth;
                        lastStation = points[0].station;
                        first++;
                    }
                    else
                    {
                        // Later elements start at the coordinates and heading computed at the end
                        // of the previous element, so positions carry forward through the element
                        // geometry rather than from the points' stored coordinates.
                        var item3 = roadItems[roadItems.Count - 1];
                        var ceCode = RoadXYF.Calc_NE(item3.endStation, item3);
                        item2.startStation = item3.endStation;
                        item2.startPoint.North = ceCode.n;
                        item2.startPoint.East = ceCode.e;
                        item2.azimuth = ceCode.azimuth;
                    }
                    //缓和曲线起点小于上次添加道路要素的终点的情况。->直线
                    if (ServiceMethod.IsDistanceLargerThan(points[first].ZH_Station - lastStation, interval))
                    {
                        // The checks run ZH, HY, YH, HZ in order, so each pass emits the next
                        // piece of the point's curve: a line to ZH, a transition to HY, an arc to
                        // YH and a transition to HZ.
                        lastStation = points[first].ZH_Station;
                        item2.startRadius = 0;
                        item2.endRadius = 0;
                    }
                    else if (ServiceMethod.IsDistanceLargerThan(points[first].HY_Station - lastStation, interval))
                    {
                        //直缓点小于上次添加道路要素的终点的情况。->缓和曲线
                        lastStation = points[first].HY_Station;
                        item2.startRadius = 0;
                        item2.endRadius = points[first].curveRadius;
                    }
                    else if (ServiceMethod.IsDistanceLargerThan(points[first].YH_Station - lastStation, interval))
                    {
                        //圆缓点小于上次添加道路要素的终点的情况。->圆曲线
                        lastStation = points[first].YH_Station;
                        item2.startRadius = points[first].curveRadius;
                        item2.endRadius = points[first].curveRadius;
                    }
                    else if (ServiceMethod.IsDistanceLargerThan(points[first].HZ_Station - lastStation, interval))
                    {
                        //缓直点小于上次添加道路要素的终点的情况。->缓和曲线
                        lastStation = points[first].HZ_Station;
                        item2.startRadius = points[first].curveRadius;
                        item2.endRadius = 0;
                    }
                    else
                    {
                        // All four key stations of this point are reached, so the next point is
                        // taken; each pass either adds an element or advances first, which ends
                        // the loop. A last point whose T1, L and transitions are 0 has every key
                        // station at its own station and yields only the final line.
                        first++;
                        continue;
                    }

                    item2.endStation = lastStation;
                    item2.length = item2.endStation - item2.startStation;
                    if (ServiceMethod.IsDistanceEqual(item2.startRadius,0) && ServiceMethod.IsDistanceEqual(item2.endRadius,0))
                    {
                        // Lines have no turn; curved pieces turn left when the point's deflection
                        // is negative.
                        item2.direction = LineDirection.Undefined;
                    }
                    else if (points[first].Angle < 0)
                    {
                        item2.direction = LineDirection.Left;
                    }
                    else
                    {
                        item2.direction = LineDirection.Right;
                    }
                    // Both radii 0 make a line, equal non-zero radii an arc, and a change between
                    // 0 and the radius a transition.
                    if (ServiceMethod.IsDistanceEqual(item2.startRadius,0) && ServiceMethod.IsDistanceEqual(item2.endRadius,0) )
                    {
                        item2.type = AlignmentHorizontalElementType.Line;
                    }
                    else if (
                        !(ServiceMethod.IsDistanceEqual(item2.startRadius,
                            0) || ServiceMethod.IsDistanceEqual(item2.endRadius, 0)) && ServiceMethod.IsDistanceEqual(item2.startRadius,item2.endRadius))
                    {
                        item2.type = AlignmentHorizontalElementType.Arc;
                    }
                    else
                    {
                        item2.type = AlignmentHorizontalElementType.Transition;
                    }
                    roadItems.Add(item2);
                }
                return roadItems;
            }
            catch (Exception e)
            {e.ToString();
                return new List<AlignmentHorizontalElement>();
            }
        }

        /// <summary>
        /// 计算交点法参数
        /// </summary>
        /// <param name="points"></param>
        /// <param name="isCalcStation">false keeps the stations the points have</param>
        public static void CalcIntersectionStation(List<AlignmentIntersectionPoint> points, bool isCalcStation = true)
        {
            // Tangents and curve lengths must exist before stations can be chained.
            InitIntersectionElements(points);
            for (var i = 1; i < points.Count; i++)
            {
                var preN = points[i - 1].point.North;
                var preE = points[i - 1].point.East;
                var curN = points[i].point.North;
                var curE = points[i].point.East;
                if (isCalcStation && i == 1)
                {
                    // The second point's station is the first point's plus the straight distance,
                    // with no curve at the first point to subtract.
                    points[i].station = points[i - 1].station + RoadUtil.CalcDistanceByTwoPoint(preN, preE, curN, curE);
                }
                else if (isCalcStation)
                {
                    // Later stations follow the road rather than the straight: the previous ZH
                    // (station − T1) plus its curve length gives its HZ, and the leg length less
                    // T2 is the straight from there to this point. With station 300, T1 = T2 = 60,
                    // L = 115 and a 400 m leg, the next station is 300 − 60 + 115 + 400 − 60 =
                    // 695.
                    points[i].station = points[i - 1].station -
                                        points[i - 1].T1 +
                                        points[i - 1].L +
                                        RoadUtil.CalcDistanceByTwoPoint(preN, preE, curN, curE) -
                                        points[i - 1].T2;
                }
                // Key stations come from the point's own station. With station 300, T1 60, LS1 =
                // LS2 = 40 and L 115: ZH 240, HY 280, QZ 297.5, YH 315, HZ 355. Point 0's key
                // stations are not set here.
                points[i].ZH_Station = points[i].station - points[i].T1;
                points[i].HY_Station = points[i].ZH_Station + points[i].LS1;
                points[i].QZ_Station = points[i].HY_Station + (points[i].L - points[i].LS1 - points[i].LS2) / 2;
                points[i].YH_Station = points[i].ZH_Station + points[i].L - points[i].LS2;
                points[i].HZ_Station = points[i].ZH_Station + points[i].L;
            }
        }

        /// <summary>
        /// The road screens' intersection points: worked out as alignment points, and the results
        /// copied back.
        /// </summary>
        public static void CalcIntersectionStation(List<IntersectionPoint> points, bool isCalcStation)
        {
            var alignmentPoints = points.Select(RoadAlignment.ToAlignment).ToList();
            CalcIntersectionStation(alignmentPoints, isCalcStation);
            for (var i = 0; i < points.Count; i++)
            {
                // Computed values, each station included, reach the screen points only through
                // this copy-back.
                RoadAlignment.Copy(alignmentPoints[i], points[i]).pointStation = alignmentPoints[i].station;
            }
        }

        /// <summary>
        /// Converts each point with RoadAlignment.ToAlignment, builds elements as above and
        /// converts each element back with RoadAlignment.ToItem; no stations are computed here.
        /// </summary>
        public static List<RoadHorizontalDefineItem> TransferIntersectionToXYF(List<IntersectionPoint> points)
        {
            return TransferIntersectionToXYF(points.Select(RoadAlignment.ToAlignment).ToList()).Select(RoadAlignment.ToItem).ToList();
        }

        /// <summary>
        /// 初始化起点缓和曲线，终点点缓和曲线以及道路要素
        /// </summary>
        /// <param name="points"></param>
        public static void InitIntersectionElements(List<AlignmentIntersectionPoint> points)
        {
            // The first and last points have no curve and keep their values of 0; the last gets its
            // bearing from the one before, which the first element of a road of two points takes.
            for (var i = 0; i < points.Count; i++)
            {
                // Only interior points get a curve; the last point gets just the bearing of its
                // incoming leg.
                if (i != 0 && i != points.Count - 1)
                {
                    var ls1 = points[i].LS1;
                    var ls2 = points[i].LS2;
                    var default_radius = points[i].curveRadius;
                    var preN = points[i - 1].point.North;
                    var preE = points[i - 1].point.East;
                    var curN = points[i].point.North;
                    var curE = points[i].point.East;
                    var nextN = points[i + 1].point.North;
                    var nextE = points[i + 1].point.East;

                    // ej1 and ej2 are series for the shift of the circular curve caused by each
                    // transition, and q1 and q2 for the tangent extension; a transition length of
                    // 0 makes both 0. For radius 200 and a transition of 40: shift ≈ 0.3332,
                    // extension ≈ 19.993.
                    var ej1 = Math.Pow(ls1, 2) / 24 / default_radius - Math.Pow(ls1, 4) / 2688 / Math.Pow(default_radius, 3) + Math.Pow(ls1, 6) / 506880 / Math.Pow(default_radius, 5) - Math.Pow(ls1, 8) / 154828800 / Math.Pow(default_radius, 7);
                    var ej2 = Math.Pow(ls2, 2) / 24 / default_radius - Math.Pow(ls2, 4) / 2688 / Math.Pow(default_radius, 3) + Math.Pow(ls2, 6) / 506880 / Math.Pow(default_radius, 5) - Math.Pow(ls2, 8) / 154828800 / Math.Pow(default_radius, 7);

                    var q1 = ls1 / 2 - Math.Pow(ls1, 3) / 240 / Math.Pow(default_radius, 2) + Math.Pow(ls1, 5) / 34560 / Math.Pow(default_radius, 4) - Math.Pow(ls1, 7) / 8386560 / Math.Pow(default_radius, 6) + Math.Pow(ls1, 9) / 3158507520 / Math.Pow(default_radius, 8);
                    var q2 = ls2 / 2 - Math.Pow(ls2, 3) / 240 / Math.Pow(default_radius, 2) + Math.Pow(ls2, 5) / 34560 / Math.Pow(default_radius, 4) - Math.Pow(ls2, 7) / 8386560 / Math.Pow(default_radius, 6) + Math.Pow(ls2, 9) / 3158507520 / Math.Pow(default_radius, 8);

                    //交角
                    var angleff = RoadUtil.CalcLineAzimuth(curN, curE, nextN, nextE) - RoadUtil.CalcLineAzimuth(preN, preE, curN, curE);

                    // The deflection is the change of bearing in degrees, brought into −180 to
                    // 180; a negative value turns left. Bearings 350 then 20 give −330, corrected
                    // to 30.
                    if (angleff > 180)
                    {
                        angleff -= 360;
                    }
                    else if (angleff < -180)
                    {
                        angleff += 360;
                    }
                    // Unequal transitions (ej1 != ej2) add an asymmetric term, of opposite sign in
                    // T1 and T2. A deflection of 0 makes msin 0 and the division blow up.
                    var t1 = (default_radius + ej1) * RoadUtil.mtan(Math.Abs(angleff) / 2) +
                             (ej2 - ej1) / RoadUtil.msin(Math.Abs(angleff)) + q1;
                    var t2 = (default_radius + ej2) * RoadUtil.mtan(Math.Abs(angleff) / 2) +
                             (ej1 - ej2) / RoadUtil.msin(Math.Abs(angleff)) + q2;
                    //曲线全长
                    var l = default_radius * Math.Abs(angleff) * Math.PI / 180 +
                            (ls1 + ls2) / 2;
                    //外矢距
                    var e = (default_radius + (ej1 + ej2) / 2) / RoadUtil.mcos(angleff / 2) - default_radius;

                    // For radius 200, deflection 30° and transitions of 40: T1 = T2 ≈ 200.333×tan
                    // 15° + 19.993 ≈ 73.67, L = 200×30×π/180 + 40 ≈ 144.72, and E ≈ 200.333/cos
                    // 15° − 200 ≈ 7.40.
                    points[i].Angle = angleff;
                    points[i].T1 = t1;
                    points[i].T2 = t2;
                    points[i].L = l;
                    points[i].E = e;
                    points[i].distanceOfIntersection = RoadUtil.CalcDistanceByTwoPoint(preN, preE, curN, curE);
                    // The straight between this curve and the previous one is the leg length less
                    // the previous point's T2 and this point's T1; it is negative when those two
                    // tangents together exceed the leg.
                    points[i].LengthOfLine = points[i].distanceOfIntersection - points[i - 1].T2 - points[i].T1;
                    // distanceAzimuth is the bearing of the incoming leg, from the previous point
                    // to this one.
                    points[i].distanceAzimuth = RoadUtil.CalcLineAzimuth(preN, preE, curN, curE);
                }
                else if (i != 0)
                {
                    points[i].distanceAzimuth = RoadUtil.CalcLineAzimuth(points[i - 1].point.North, points[i - 1].point.East, points[i].point.North, points[i].point.East);
                }
            }
        }
    }
}
