/*
 * Computes design elevations: vertical-curve elements at each change of grade, the elevation at a
 * station on those curves, and elevations across a section out from the centre line.
 * Calc_RoadVerticalParameter must run first, since Calc_ElevationByStation reads the parameters it
 * stores on each point and Calc_Elevation reads their grades. The cross-section methods walk the
 * segments outward from the centre, adding each width and each slope times width, and write the
 * running totals back into the list they are given.
 */
using System;
using System.Collections.Generic;
using Services.Pcl.Utils;

namespace Services.Pcl.Roads
{
    /// <summary>
    /// 道路竖曲线计算器
    /// </summary>
    public class RoadCalcElevation
    {
        /// <summary>
        /// 计算竖曲线设计参数
        /// </summary>
        /// <param name="roadList"></param>
        /// <returns></returns>
        public static List<AlignmentVertical> Calc_RoadVerticalParameter(List<AlignmentVertical> roadList)
        {
            // Each pass treats roadList[i] as the grade-change point between its neighbours; index
            // 0 is only ever the previous point, so it never receives parameters.
            AlignmentVertical item1 = null, item2, item3 = null;
            for (var i = 1; i < roadList.Count; i++)
            {
                item2 = roadList[i];
                item1 = roadList[i - 1];
                // The last point has no next point, so its slopeL2 stays 0 and its curve is sized
                // against a flat outgoing grade.
                if (i != roadList.Count - 1)
                {
                    item3 = roadList[i + 1];
                }
                var radius = item2.curveRadius;
                // A radius of 0 means no curve; the tiny substitute keeps the division in
                // externalDistance defined and gives a curve length near 0.
                if (radius == 0)
                {
                    radius = 0.000000001;
                }
                var roadPara = new RoadVerticalParameter();
                // Grades are in percent: a rise of 2 m over 100 m gives 2.
                roadPara.slopeL1 = (item2.elevation - item1.elevation)/(item2.station - item1.station)*100;
                if (i != roadList.Count - 1)
                {
                    roadPara.slopeL2 = (item3.elevation - item2.elevation)/(item3.station - item2.station)*100;
                }
                // Curve length is the radius times the change of grade as a fraction, and the
                // tangent is half of it. For radius 3000 and grades 2 and -1: length 3000×0.03 =
                // 90, tangent 45, external distance 45²/2/3000 = 0.3375, and the curve runs from
                // station−45 to station+45.
                roadPara.curveLength = radius*Math.Abs(roadPara.slopeL1/100 - roadPara.slopeL2/100);
                roadPara.tangentLength = roadPara.curveLength/2;
                roadPara.externalDistance = Math.Pow(roadPara.tangentLength, 2)/2/radius;
                roadPara.mileageZY = item2.station - roadPara.tangentLength;
                roadPara.mileageYZ = roadPara.mileageZY + roadPara.curveLength;
                item2.parameters = roadPara;
            }
            return roadList;
        }

        /// <summary>
        /// 计算指定里程处的高程
        /// </summary>
        /// <param name="station"></param>
        /// <param name="item"></param>
        /// <param name="preItem"></param>
        /// <returns></returns>
        public static double Calc_Elevation(double station, AlignmentVertical item, AlignmentVertical preItem)
        {
            //计算高程
            double sign = -1;
            // Offsets from the tangents are added on a sag curve (incoming grade below outgoing)
            // and subtracted on a crest.
            if (ServiceMethod.IsDistanceLessThan(item.parameters.slopeL1, item.parameters.slopeL2))
            {
                sign = 1;
            }
            // Curve length, tangent and external distance are recomputed from the point's radius
            // and grades rather than read from the stored parameters, with the same zero-radius
            // substitute.
            var radius = item.curveRadius;
            if (radius == 0)
            {
                radius = 0.000000001;
            }
            var curveLength = radius*Math.Abs((item.parameters.slopeL1/100) - (item.parameters.slopeL2/100)); //曲线长
            var length = curveLength/2;        //切线长
            var ex = Math.Pow(length, 2)/2/radius;     //竖曲线外矢距
            var startStation = item.station - length;  //曲线起点
            var endStation = startStation + curveLength;//曲线终点

            if (ServiceMethod.IsDistanceLessThanOrEqual(station, startStation))										//如果桩号<竖曲线起始桩号
            {
                return item.elevation - (item.station - station) * item.parameters.slopeL1 / 100;		//竖曲线起始高程=里程桩处高程-坡长×第1坡度
            }
            if (ServiceMethod.IsDistanceLargerThan(station, startStation) && ServiceMethod.IsDistanceLessThan(station, item.station))
            {
                //如果竖曲线起始桩号<桩号<变坡点桩号
                //切线高程=变坡点桩号处高程+（桩号－变坡点桩号）×上一段坡度
                var elevation = item.elevation + (station - item.station) * item.parameters.slopeL1/100;
                //圆曲线上任一点至切线的距离等于圆心角的正弦之半乘以曲线半径。
                var exPoint = Math.Pow(station - startStation, 2)/2/radius;
                //竖曲线外矢距/竖曲线起始点处高程减去此点竖曲线终点处高程
                return elevation + exPoint*sign;
            }
            if (ServiceMethod.IsDistanceEqual(station, item.station))		    //变坡点高程为两切线的交点。
            {
                return item.elevation + ex*sign;
            }
            if (ServiceMethod.IsDistanceLargerThan(station, item.station) && ServiceMethod.IsDistanceLessThan(station, endStation))		//如果桩号>变坡点桩号  且桩号<竖曲线终点
            {
                // Past the grade-change point the tangent follows the outgoing grade and the
                // offset is measured back from the curve end; with radius 3000, a station 15 m
                // before the end gets 15²/2/3000 = 0.0375.
                var elevation = item.elevation + (station - item.station) * item.parameters.slopeL2/100;
                var exPoint = Math.Pow(endStation - station, 2)/2/radius;
                return elevation + exPoint*sign;
            }
            if (ServiceMethod.IsDistanceLargerThanOrEqual(station, endStation))							//如果竖曲线终点桩号《桩号
            {
                // Beyond the curve end the previous point's outgoing grade is extended.
                // Calc_RoadVerticalParameter never sets the first point's parameters, so a curve
                // matched at index 1 returns 0 here unless they were set otherwise.
                if (preItem.parameters == null)
                {
                    return 0;
                }
                return preItem.elevation + (station - preItem.station) * preItem.parameters.slopeL2 / 100;
            }
            // 0 is also returned when the station fits none of the ranges above.
            return 0;
        }

        /// <summary>
        /// 计算指定桩号的高程
        /// </summary>
        /// <param name="station"></param>
        /// <param name="roadList"></param>
        /// <returns></returns>
        public static double Calc_ElevationByStation(double station, List<AlignmentVertical> roadList)
        {
            var elevation = double.NaN;
            for (var i = 1; i < roadList.Count; i++)
            {
                // The first point whose curve ends beyond the station is used; the last curve's end is included.
                // roadList[i].parameters must be set, as it is by Calc_RoadVerticalParameter.
                // Stations before roadList[0] or past the last curve end give NaN.
                if (ServiceMethod.IsDistanceLargerThanOrEqual(station, roadList[0].station) && (i < roadList.Count - 1 ? ServiceMethod.IsDistanceLessThan(station, roadList[i].parameters.mileageYZ) : ServiceMethod.IsDistanceLessThanOrEqual(station, roadList[i].parameters.mileageYZ)))
                {
                    // preItem is read only when the station lies at or past the matched curve's
                    // end.
                    elevation = Calc_Elevation(station, roadList[i], roadList[i - 1]);
                    break;
                }
            }
            return elevation;
        }

        /// <summary>
        /// 中边桩断面横坡参数计算
        /// </summary>
        /// <param name="list"></param>
        /// <param name="startElevation"></param>
        public static void Calc_TranverseParameters(List<AlignmentCrossSection> list, double startElevation)
        {
            // Slopes here are ratios, not percent, and segments run outward from the centre. For
            // start 100 with (3.5 m, −0.02) then (1 m, −0.04), the segment ends sit at 3.5 m,
            // 99.93 and then at 4.5 m, 99.89.
            double tempLen = 0;
            double tempH = startElevation;
            for (var i = 0; i < list.Count; i++)
            {
                //纵向距离
                tempLen += list[i].width ;
                //高程
                tempH += list[i].slope*list[i].width;
                list[i].distanceToCenter = tempLen;
                list[i].endSlopeElevation = tempH;
            }
        }


        /// <summary>
        /// 中边桩断面横坡参数计算
        /// </summary>
        /// <param name="list"></param>
        public static double GetSidePileOffsetByTranverse(List<AlignmentCrossSection> list)
        {
            // Only distances are updated; elevations in the list are left as they were. An empty
            // list returns 0.
            double tempLen = 0;
            for (var i = 0; i < list.Count; i++)
            {
                //纵向距离
                tempLen += list[i].width;
                list[i].distanceToCenter = tempLen;
            }
            return tempLen;
        }

        /// <summary>
        /// 计算边桩高程
        /// </summary>
        /// <param name="elevation"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static double GetSidePileElevation(double elevation, List<AlignmentCrossSection> list)
        {
            // This call overwrites the list's distances and elevations; the outermost segment's
            // end elevation is the side pile's.
            Calc_TranverseParameters(list, elevation);
            if (list.Count > 0)
            {
                return list[list.Count - 1].endSlopeElevation;
            }
            return double.NaN;
        }

        /// <summary>
        /// 根据偏距计算高程
        /// </summary>
        /// <param name="elevation"></param>
        /// <param name="list"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static double Calc_ElevationByCenterPile(double elevation, List<AlignmentCrossSection> list, double offset)
        {
            // The sign of the offset is dropped, so left and right offsets read the same list.
            var localOffset = Math.Abs(offset);
            Calc_TranverseParameters(list, elevation);
            for (var i = 0; i < list.Count; i++)
            {
                // Finds the first segment that ends at or beyond the offset and interpolates within it.
                // Offsets beyond the total width give NaN.
                if (ServiceMethod.IsDistanceLessThanOrEqual(localOffset, list[i].distanceToCenter))
                {
                    // With the example above, offset 4 falls in the second segment: 99.93 + (4 −
                    // 3.5)×(−0.04) = 99.91. The first segment starts from the centre elevation at
                    // distance 0.
                    double startElevation = elevation;
                    double preMile = 0;
                    if (i != 0)
                    {
                        startElevation = list[i - 1].endSlopeElevation;
                        preMile = list[i - 1].distanceToCenter;
                    }
                    return startElevation + (localOffset - preMile) * list[i].slope;
                }
            }
            return double.NaN;
        }
    }
}
