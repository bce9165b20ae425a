/*
 * Computes plane coordinates on horizontal road elements and reverses a point to station and
 * offset. Calc_NE finds a point on one element by integrating its heading, whose curvature changes
 * linearly from the start radius to the end radius, and Calc_Azimuth gives the heading there; both
 * then shift sideways by an offset at an angle to that heading. Calc_Coord samples all elements at
 * a fixed interval, and Calc_CoordByStation finds one station. Calc_StationAndOffsetByPoint
 * repeats GetNextStation and Calc_CoordByStation until the station estimate settles, then measures
 * the offset.
 */
using System;
using System.Collections.Generic;
using Services.Pcl.Utils;
using Brimeto.Ems.Definition;

namespace Services.Pcl.Roads
{
    /// <summary>
    /// 道路平面几何要素
    /// </summary>
    public class RoadXYF
    {
        /// <summary>
        /// 计算道路水平要素坐标
        /// </summary>
        /// <param name="t">桩号</param>
        /// <param name="element">水平线曲线要素</param>
        /// <param name="ii">偏距</param>
        /// <param name="jj">偏距方位角</param>
        /// <returns></returns>
        public static NEPoint Calc_NE(double t, AlignmentHorizontalElement element, Double ii = 0, Double jj = 90)
        {
            // A is the distance run along the element, and R is the element length from its
            // stations, not a radius.
            var A = t - element.startStation;
            var azimuth = Calc_Azimuth(t, element);							//B 返回值变量为方位角
            var R = element.endStation - element.startStation;				//R 圆曲线长度
            var Azimut = element.azimuth;
            // Four-point Gauss–Legendre quadrature on 0 to 1: nodes X0, X1, 1−X1 and 1−X0 with
            // weights A0, A1, A1 and A0, which sum to 1, so on a straight the result is A along
            // the start bearing.
            double A0 = 0.1739274226, A1 = 0.3260725774, X0 = 0.0694318442, X1 = 0.3300094782;
            var P00 = element.startRadius;
            var P01 = element.endRadius;
            // A zero radius is replaced by Constants.infinity before its reciprocal is taken.
            if (P00 == (double)0) P00 = Constants.infinity;
            if (P01 == (double)0) P01 = Constants.infinity;
            var nn = element.startPoint.North;
            var ee = element.startPoint.East;
            var sign = (int)element.direction;
            var cc = 1 / P00;
            var dd = 1;
            // The bearing is turned from degrees to radians. cc is the start curvature and T30
            // half the change of curvature per unit length, so the heading at distance x is T99 +
            // sign×x×(cc + T30×x).
            var T99 = Azimut / 57.29577951308232;
            var T30 = (P00 - P01) / (2 * R * P00 * P01);
            var X00 = 1 - X1;
            var X01 = 1 - X0;

            // Northing uses the cosine and easting the sine of each heading, so bearings run
            // clockwise from north.
            var N = nn + A *
                 (A0*Math.Cos(T99 + sign*dd*X0*A*(cc + X0*T30*A)) +
                  A1*Math.Cos(T99 + sign*dd*X1*A*(cc + X1*T30*A)) +
                  A1*Math.Cos(T99 + sign*dd*X00*A*(cc + X00*T30*A)) +
                  A0*Math.Cos(T99 + sign*dd*X01*A*(cc + X01*T30*A)));

            var E = ee + A *
                 (A0*Math.Sin(T99 + sign*dd*X0*A*(cc + X0*T30*A)) +
                  A1*Math.Sin(T99 + sign*dd*X1*A*(cc + X1*T30*A)) +
                  A1*Math.Sin(T99 + sign*dd*X00*A*(cc + X00*T30*A)) +
                  A0*Math.Sin(T99 + sign*dd*X01*A*(cc + X01*T30*A)));

            // The offset point lies ii from the centre line at jj degrees clockwise from the
            // heading; with the default 90, a positive offset lies to the right.
            var NN = N + ii * RoadUtil.mcos(jj + azimuth);									//坐标纠正
            var EE = E + ii * RoadUtil.msin(jj + azimuth);									//坐标纠正

            // Station and coordinates are rounded to 4 decimals; the heading is not.
            return new NEPoint { station = Math.Round(t, 4), n = Math.Round(NN, 4), e = Math.Round(EE, 4), azimuth = azimuth };
        }

        /// <summary>
        /// 根据某个坐标的偏距和方位角,计算偏移后的坐标
        /// </summary>
        /// <param name="nea"></param>
        /// <param name="offset"></param>
        /// <param name="offsetAngle"></param>
        /// <returns></returns>
        public static double[] Calc_OffsetNE(double[] nea, double offset = 0, Double offsetAngle = 90)
        {
            // nea holds northing, easting and bearing; the offset follows the same rule as
            // Calc_NE, without rounding.
            return new [] { nea[0] + offset * RoadUtil.mcos(offsetAngle + nea[2]) , nea[1] + offset * RoadUtil.msin(offsetAngle + nea[2]) };
        }

        /// <summary>
        /// 计算点目标点和当前点之前的横向偏距
        /// </summary>
        /// <param name="dst">目标点</param>
        /// <param name="src">源点</param>
        /// <returns></returns>
        private static double Calc_OffsetDistance(NEPoint dst, NEPoint src)
        {
            // The offset comes from the northing difference alone, taking dst to lie on the
            // perpendicular through src, and is positive to the right of the heading: heading 90
            // with a point 5 m south gives −(−5)/sin 90 = 5. Headings 0 and 180 use easting, where
            // the sine is 0.
            if (Math.Round(src.azimuth, 4) == 0) //左点坐标
            {
                return dst.e - src.e;
            }
            if (Math.Round(src.azimuth, 4) == 180) //右点坐标
            {
                return (dst.e - src.e) * -1;
            }
            return (dst.n - src.n)/RoadUtil.mcos(90 - src.azimuth)*-1;
        }

        /// <summary>
        /// 反算下一次目标点
        /// </summary>
        /// <param name="dst">目标点</param>
        /// <param name="src">当前计算点</param>
        /// <returns></returns>
        private static double GetNextStation(NEPoint dst, NEPoint src)
        {
            // Each branch adds to src.station the component of the src-to-dst vector along the
            // heading, divided by the absolute cosine or sine of the heading depending on its
            // range. The step is 0 exactly when dst lies on the perpendicular through src; heading
            // 30 with dst 10 m north gives a step of 10, where the true projection is 8.66.
            var azimuth = Math.Round(src.azimuth, 4);
            if (azimuth == 0) //左点坐标
            {
                return src.station + dst.n - src.n;
            }
            if (azimuth > 0 && azimuth < 45) //左点坐标
            {
                return src.station + dst.n - src.n + (dst.e - src.e)*RoadUtil.mtan(src.azimuth);
            }
            if (azimuth >= 45 && azimuth <= 135) //右点坐标
            {
                return src.station + dst.e - src.e + (dst.n - src.n)*RoadUtil.mtan(90 - src.azimuth);
            }
            if (azimuth == 180) //左点坐标
            {
                return src.station - (dst.n - src.n);
            }
            if (azimuth > 135 && azimuth < 180) //左点坐标
            {
                return src.station - (dst.n - src.n) + (dst.e - src.e)*RoadUtil.mtan(180 - src.azimuth);
            }
            if (azimuth > 180 && azimuth < 225) //右点坐标
            {
                return src.station - (dst.n - src.n) + (dst.e - src.e)*RoadUtil.mtan(180 - src.azimuth);
            }
            if (azimuth >= 225 && azimuth < 270) //右点坐标
            {
                return src.station + src.e - dst.e + (src.n - dst.n)*RoadUtil.mtan(270 - src.azimuth);
            }
            if (azimuth == 270) //左点坐标
            {
                return src.station - (dst.e - src.e);
            }
            if (azimuth > 270 && azimuth <= 315) //左点坐标
            {
                return src.station + src.e - dst.e + (src.n - dst.n)*RoadUtil.mtan(270 - src.azimuth);
            }
            if (azimuth > 315 && azimuth < 360) //右点坐标
            {
                return src.station + dst.n - src.n + (dst.e - src.e)*RoadUtil.mtan(src.azimuth);
            }
            // Headings outside 0 to under 360 after rounding give NaN, which stops the search in
            // Calc_StationAndOffsetByPoint.
            return double.NaN;
        }

        /// <summary>
        /// 计算某个坐标点相对于某个水平曲线的桩号和偏距
        /// </summary>
        /// <param name="ne"></param>
        /// <param name="elements"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool Calc_StationAndOffsetByPoint(double[] ne, List<AlignmentHorizontalElement> elements, out double[] result)
        {
            // result holds the station, then the offset; it stays 0, 0 when there are no elements.
            result = new[] {0.0d, 0.0d};
            if (elements == null || elements.Count == 0)
            {
                return false;
            }
            // The search stops when two estimates differ by 0.001 or less, after 20 estimates, or
            // on NaN.
            double predictAccuracy = 0.001;
            double minStation = elements[0].startStation;
            double maxStation = elements[elements.Count - 1].endStation;
            //起点
            var srcNeCode = new NEPoint
            {
                n = elements[0].startPoint.North,
                e = elements[0].startPoint.East,
                azimuth = elements[0].azimuth,
                station = elements[0].startStation
            };
            //目标点
            var dstNeCode = new NEPoint
            {
                n = ne[0],
                e = ne[1]
            };
            
            var curStation = srcNeCode.station;
            // The first estimate is projected from the start of the first element.
            var lastStation = GetNextStation(dstNeCode, srcNeCode);
            var counter = 0;
            while (!double.IsNaN(lastStation) && (counter < 20 && Math.Abs(lastStation - curStation) > predictAccuracy))
            {
                curStation = lastStation;                                //第一次预测的目标桩号
                // The estimate is clamped into the road's stations only to compute the point;
                // curStation itself is not clamped, so a point beyond either end is reported as
                // false.
                srcNeCode = Calc_CoordByStation(elements, CorrectionStation(curStation, minStation, maxStation));   //第一次预测的目标桩号的计算点
                lastStation = GetNextStation(dstNeCode, srcNeCode);  //第二次预测的目标桩号
                counter++;
            }
            if (double.IsNaN(lastStation) || counter >= 20 ||ServiceMethod.IsDistanceLessThan(curStation, minStation) || ServiceMethod.IsDistanceLargerThan(curStation, maxStation))
            {
                // On failure result[0] still holds the last estimate and the offset stays 0.
                result[0] = curStation;
                //预测的目标桩号超出所有范围，返回false
                return false;
            }
            result[0] = curStation;
            //计算偏距
            result[1] = Calc_OffsetDistance(dstNeCode, srcNeCode);
            return true;
        }

        /// <summary>
        /// Clamps a station into min to max.
        /// </summary>
        private static double CorrectionStation(double station, double min, double max)
        {
            if (ServiceMethod.IsDistanceLessThan(station, min))
            {
                return min;
            }
            if (ServiceMethod.IsDistanceLargerThan(station, max))
            {
                return max;
            }
            return station;
        }

        /// <summary>
        /// 根据桩号计算公路设计要素方位角
        /// </summary>
        /// <param name="station"></param>
        /// <param name="roadItem"></param>
        /// <returns></returns>
        public static double Calc_Azimuth(double station, AlignmentHorizontalElement roadItem)
        {
            var stationStart = roadItem.startStation;		            
                var stationEnd = roadItem.endStation;
                var startRadius = roadItem.startRadius;		        
                var endRadius = roadItem.endRadius;
                var azimuth = roadItem.azimuth;
                var sign = (int) roadItem.direction;
                // Zero or NaN radii are replaced by Constants.infinity, and on curved pieces both
                // radii are multiplied by the direction's integer value so the heading turns the
                // matching way.
                if (ServiceMethod.IsDistanceEqual(startRadius, 0) || double.IsNaN(startRadius))
                {
                    startRadius = Constants.infinity;
                }
                if (ServiceMethod.IsDistanceEqual(endRadius, 0) || double.IsNaN(endRadius) )
                {
                    endRadius = Constants.infinity;
                }
                if (sign != (int)LineDirection.Undefined)
                {
                    startRadius = startRadius*sign; 
                    endRadius = endRadius * sign;
                }
		    // P00 is the curvature at the station, interpolated linearly from start to end. The
		    // heading change is the start curvature plus the current one, times the distance,
		    // times 28.6479 (90/π), which gives the mean curvature times distance in degrees; for
		    // radius 200 and a multiplier of 1, 50 m adds 90/π×(2/200)×50 ≈ 14.32°.
		    var P00 = 1/startRadius + (1/endRadius - 1/startRadius) * Math.Abs(station - stationStart) / Math.Abs(stationEnd - stationStart);
            var B = azimuth + 28.64788975654116 * (1 / startRadius * 1 + P00) * Math.Abs(station - stationStart);
            // A single wrap brings the heading back into 0 to 360.
            if (B < 0)
            {
                B = B + 360;
            }
            else if (B > 360)
            {
                B = B - 360;
            }
            return B;
        }

        /// <summary>
        /// 根据水平平面几何要素计算中桩坐标(米制单位)
        /// </summary>
        /// <param name="elements">水平平面几何要素计算对象</param>
        /// <param name="interval">间距/m</param>
        /// <param name="offset"></param>
        /// <param name="offset_angle"></param>
        /// <returns>中桩点坐标集合(北,东,桩号,方位角)/</returns>
        public static List<NEPoint> Calc_Coord(List<AlignmentHorizontalElement> elements, double interval, double offset = 0, Double offset_angle = 90)
        {
            var coordCode = new List<NEPoint>();
            // The list must hold at least one element; sampling runs from the first element's
            // start to the last element's end.
            var stationStart = elements[0].startStation;
            var stationEnd = elements[elements.Count - 1].endStation;
            var station = stationStart;

            var start = Calc_OffsetNE(new[] { elements[0].startPoint.North, elements[0].startPoint.East, elements[0].azimuth }, offset, offset_angle);
            var c0 = new NEPoint()
            {
                station = station,
                n = start[0],
                e = start[1],
                azimuth = elements[0].azimuth,
            };
            // The start point is taken directly from the first element, with the offset
            // applied.
            coordCode.Add(c0);
            station = station + interval;
            // Samples lie strictly below the end, and the end itself is added last: from 0 to 25
            // at interval 10, the stations are 0, 10, 20 and 25.
            while (ServiceMethod.IsDistanceLessThan(station, stationEnd))
            {
                var el = FindRoadItemByStation(elements, station);
                if (el == null)
                {
                    // A station in no element, such as one in a gap between elements, stops the
                    // sampling; only the end point is added after it.
                    break;
                }
                var ca = Calc_NE(station, el, offset, offset_angle);
                coordCode.Add(ca);
                station = station + interval;
            }
            coordCode.Add(Calc_NE(stationEnd, elements[elements.Count - 1], offset, offset_angle));
            return coordCode;
        }

        /// <summary>
        /// 根据路线桩号计算坐标
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="station"></param>
        /// <param name="offset"></param>
        /// <param name="offset_angle"></param>
        /// <returns></returns>
        public static NEPoint Calc_CoordByStation(List<AlignmentHorizontalElement> elements, double station, double offset = 0, Double offset_angle = 90)
        {
            // If no element holds the station, this point is returned with every field 0.
            var neResult = new NEPoint();
            if (elements == null)
            {
                return neResult;
            }
            foreach (var element in elements)
            {
                // An exact start station returns the stored start point, moved by the offset.
                if (ServiceMethod.IsDistanceEqual(station, element.startStation))
                {
                    neResult.station = station;
                    var start = Calc_OffsetNE(new[] { element.startPoint.North, element.startPoint.East, element.azimuth }, offset, offset_angle);
                    neResult.n = start[0];
                    neResult.e = start[1];
                    neResult.azimuth = element.azimuth;
                    break;
                }
                // A station inside an element, up to and including its end, is computed on that
                // element; the first match in list order wins.
                if (ServiceMethod.IsDistanceLargerThan(station, element.startStation) && ServiceMethod.IsDistanceLessThanOrEqual(station, element.endStation))
                {
                    neResult = Calc_NE(station, element, offset, offset_angle);
                    break;
                }
            }
            return neResult;
        }

        /// <summary>
        /// 按桩号查找所在的公路设计要素
        /// </summary>
        /// <param name="roadlist"></param>
        /// <param name="targetStation"></param>
        /// <returns></returns>
        public static AlignmentHorizontalElement FindRoadItemByStation(List<AlignmentHorizontalElement> roadlist, double targetStation)
        {
            foreach (var road in roadlist)
            {
                // The start is excluded and the end included, so a shared boundary belongs to the
                // earlier element and the first element's own start station matches nothing.
                if (ServiceMethod.IsDistanceLargerThan(targetStation, road.startStation) && ServiceMethod.IsDistanceLessThanOrEqual(targetStation, road.endStation))
                {
                    return road;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// 道路设计线坐标
    /// </summary>
    public class NEPoint
    {
        /// <summary>
        /// 桩号
        /// </summary>
        public double station;
        /// <summary>
        /// 北坐标
        /// </summary>
        public double n;
        /// <summary>
        /// 东坐标
        /// </summary>
        public double e;
        /// <summary>
        /// 高程
        /// </summary>
        public double elevation;
        /// <summary>
        /// 方位角
        /// </summary>
        public double azimuth;
    }
}
