using System.Collections.Generic;
using Brimeto.Ems.Definition;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using Xunit;

namespace Tests.Services
{
    /// <summary>
    /// Expected values come from a separate calculation (Simpson integration of the heading along
    /// the curvature, and the tangents' intersection) or from the vertical curve by hand.
    /// </summary>
    public class RoadMathTests
    {
        private static AlignmentHorizontalElement Element(AlignmentHorizontalElementType type, double start, double end, double n, double e,
            double azimuth, double startRadius, double endRadius, LineDirection direction)
        {
            return new AlignmentHorizontalElement
            {
                type = type, startStation = start, endStation = end, length = end - start, azimuth = azimuth,
                startRadius = startRadius, endRadius = endRadius, direction = direction,
                startPoint = new PointPoco { North = n, East = e },
            };
        }

        /// <summary>
        /// Line 0-100 due east from (N 1000, E 1000), clothoid 100-160 to R 200 turning right, arc
        /// 160-260 of R 200.
        /// </summary>
        internal static List<AlignmentHorizontalElement> Alignment()
        {
            return new List<AlignmentHorizontalElement>
            {
                Element(AlignmentHorizontalElementType.Line, 0, 100, 1000, 1000, 90, 0, 0, LineDirection.Undefined),
                Element(AlignmentHorizontalElementType.Transition, 100, 160, 1000, 1100, 90, 0, 200, LineDirection.Right),
                Element(AlignmentHorizontalElementType.Arc, 160, 260, 997.004818, 1159.865141, 98.594367, 200, 200, LineDirection.Right),
            };
        }

        [Fact]
        public void CoordinatesAtStationAndStationOfPoint()
        {
            var elements = Alignment();
            NEPoint centre = RoadXYF.Calc_CoordByStation(elements, 230);
            Assert.Equal(974.767115, centre.n, 3);
            Assert.Equal(1225.862622, centre.e, 3);
            Assert.Equal(118.647890, centre.azimuth, 4);
            NEPoint left = RoadXYF.Calc_CoordByStation(elements, 230, -4);
            Assert.Equal(978.277445, left.n, 3);
            Assert.Equal(1227.780324, left.e, 3);

            double[] result;
            // The station is found to 1 mm.
            Assert.True(RoadXYF.Calc_StationAndOffsetByPoint(new[] { 978.277445, 1227.780324 }, elements, out result));
            Assert.Equal(230, result[0], 0.002);
            Assert.Equal(-4, result[1], 0.002);
            // On the clothoid, 3 m to the right of station 130.
            Assert.True(RoadXYF.Calc_StationAndOffsetByPoint(new[] { 996.627147, 1129.883308 }, elements, out result));
            Assert.Equal(130, result[0], 0.002);
            Assert.Equal(3, result[1], 0.002);
            // Before the start of the road there is no station.
            Assert.False(RoadXYF.Calc_StationAndOffsetByPoint(new[] { 1000.0, 900.0 }, elements, out result));
        }

        [Fact]
        public void StationsOfIntersectionPointsWithUnequalTransitions()
        {
            // A 45 degree left turn at (N 1000, E 1600), R 300, transitions of 60 m in and 100 m out.
            var points = new List<AlignmentIntersectionPoint>
            {
                new AlignmentIntersectionPoint { point = new PointPoco { North = 1000, East = 1000 } },
                new AlignmentIntersectionPoint { point = new PointPoco { North = 1000, East = 1600 }, curveRadius = 300, LS1 = 60, LS2 = 100 },
                new AlignmentIntersectionPoint { point = new PointPoco { North = 1600, East = 2200 } },
            };
            RoadIntersection.CalcIntersectionStation(points);
            var ip = points[1];
            Assert.Equal(-45, ip.Angle, 6);
            Assert.Equal(155.716488, ip.T1, 3);
            Assert.Equal(173.537151, ip.T2, 3);
            Assert.Equal(315.619449, ip.L, 3);
            Assert.Equal(444.283512, ip.ZH_Station, 3);
            Assert.Equal(504.283512, ip.HY_Station, 3);
            Assert.Equal(659.902961, ip.YH_Station, 3);
            Assert.Equal(759.902961, ip.HZ_Station, 3);
            Assert.Equal(1434.893948, points[2].station, 3);

            // The elements built from them run into the last point at its station.
            var elements = RoadIntersection.TransferIntersectionToXYF(points);
            Assert.Equal(new[] { AlignmentHorizontalElementType.Line, AlignmentHorizontalElementType.Transition, AlignmentHorizontalElementType.Arc,
                AlignmentHorizontalElementType.Transition, AlignmentHorizontalElementType.Line }, elements.ConvertAll(x => x.type));
            NEPoint end = RoadXYF.Calc_CoordByStation(elements, points[2].station);
            Assert.Equal(1600, end.n, 2);
            Assert.Equal(2200, end.e, 2);
        }

        [Fact]
        public void ElevationOnVerticalCurve()
        {
            // Grades of +2% then -1% meet at station 500, elevation 110, on a crest of R 5000: the
            // curve runs from 425 to 575, 75 m each side, with 0.5625 m at its middle.
            var list = RoadCalcElevation.Calc_RoadVerticalParameter(new List<AlignmentVertical>
            {
                new AlignmentVertical { station = 0, elevation = 100 },
                new AlignmentVertical { station = 500, elevation = 110, curveRadius = 5000 },
                new AlignmentVertical { station = 1000, elevation = 105 },
            });
            Assert.Equal(105, RoadCalcElevation.Calc_ElevationByStation(250, list), 6);
            // 109 on the tangent less 25^2 / 10000.
            Assert.Equal(108.9375, RoadCalcElevation.Calc_ElevationByStation(450, list), 6);
            Assert.Equal(109.4375, RoadCalcElevation.Calc_ElevationByStation(500, list), 6);
            // 109.4 on the tangent less 15^2 / 10000.
            Assert.Equal(109.3775, RoadCalcElevation.Calc_ElevationByStation(560, list), 6);
            Assert.Equal(107, RoadCalcElevation.Calc_ElevationByStation(800, list), 6);
            // The last point's own station is the profile's end.
            Assert.Equal(105, RoadCalcElevation.Calc_ElevationByStation(1000, list), 6);
        }
    }
}
