/*
 * Tests the road service against a road whose geometry can be worked out by hand. The first test
 * saves the road and reopens it through a composed store, then stakes the centre at a station on
 * the arc and stakes offsets to either side of it. It then inverts a stake back to a station and
 * offset. The second test builds horizontal elements from intersection points, checks the curve
 * stations, and feeds those elements into the same road to stake the centre on the last straight.
 * Arrays are compared element by element with the Near comparer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Ems.Definition;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using Services.Pcl.Services;
using Tests.Data;
using Xunit;

namespace Tests.AppServices
{
    /// <summary>
    /// Expected values worked out by hand from the geometry: offsets positive to the right.
    /// </summary>
    public class RoadServiceTests
    {
        /// <summary>
        /// A large finite number given as the radius of straight elements, both at their start and
        /// at their end.
        /// </summary>
        private const double Infinity = 1e45;

        /// <summary>
        /// 100 m due east from N 1000 E 2000, then a quarter circle of radius 100 to the right
        /// (centre N 900 E 2100), rising 2 %; 3 m at -2 % on the left, 3.5 m at -2 % and 1.5 m at -4 %
        /// on the right. Only the first element holds the start, as the road screens make it.
        /// </summary>
        private static RoadPoco Road()
        {
            // A quarter circle of radius 100 is 2 pi 100 / 4 = 50 pi, about 157.08 m, so the road
            // ends at station about 257.08.
            var arc = 50 * Math.PI;
            // The two vertical items rise 6 m over 300 m, a 2 % grade, so the elevation at station
            // s is 50 + 0.02 s.
            return new RoadPoco
            {
                Name = "R1",
                startRoadStation = 0,
                endRoadStation = 100 + arc,
                intervalDistance = 20,
                RoadInfo = new Road
                {
                    horizontalDefineMethod = RoadHorizontalDefineMethod.hItemList,
                    listHorizontalItems = new List<RoadHorizontalDefineItem>
                    {
                        new RoadHorizontalDefineItem { startStation = 0, endStation = 100, length = 100, startNorth = 1000, startEast = 2000, azimuth = 90, startRadius = Infinity, endRadius = Infinity, direction = RoadItemDirection.Line },
                        new RoadHorizontalDefineItem { startStation = 100, endStation = 100 + arc, length = arc, startRadius = 100, endRadius = 100, direction = RoadItemDirection.Right },
                    },
                    listVerticalItems = new List<RoadVerticalDefineItem>
                    {
                        new RoadVerticalDefineItem { slopeChangeStation = 0, slopeChangeElevation = 50 },
                        new RoadVerticalDefineItem { slopeChangeStation = 300, slopeChangeElevation = 56 },
                    },
                    listLeftTranverseItems = new List<RoadTranverseDefineItem> { new RoadTranverseDefineItem { width = 3, slope = -0.02 } },
                    listRightTranverseItems = new List<RoadTranverseDefineItem>
                    {
                        new RoadTranverseDefineItem { width = 3.5, slope = -0.02 },
                        new RoadTranverseDefineItem { width = 1.5, slope = -0.04 },
                    },
                    listIntersectionPoints = new List<IntersectionPoint>()
                }
            };
        }

        /// <summary>
        /// Station and offset are both derived from the road built above, so each expected number
        /// can be traced through its geometry.
        /// </summary>
        [Fact]
        public void CentreAndOffsetStakesAtAStationAndStationOffsetOfAPoint()
        {
            string folder;
            // Store.Compose returns a host and the folder it uses; the folder is deleted after the
            // using block has disposed the host.
            using (var host = Store.Compose(out folder))
            {
                var roads = host.GetExport<IRoadService>();
                Assert.True(roads.Save(Road()).IsSuccess());
                // After one Save, the list holds exactly this road, found by its name.
                Assert.Equal(new[] { "R1" }, roads.List().ConvertAll(x => x.Name));
                // The road is opened from the listed entry, so the checks below run on the stored
                // copy and not on the object built in code.
                var road = roads.Open(roads.List()[0]);
                Assert.Equal(20, road.intervalDistance);

                // 45 degrees round the arc: N 900 + 100 cos 45, E 2100 + 100 sin 45, heading 135.
                var station = 100 + 25 * Math.PI;
                // The result is north, east, elevation, azimuth. 25 pi into an arc of radius 100
                // is pi/4 rad, so the stake is 45 degrees clockwise round the centre from N 1000 E
                // 2100. Its elevation is 50 + 0.02 x 178.54 = 53.571.
                var centre = roads.CalcRoadStationCentralPillar(road, station);
                // The stake's own coordinates, elevation and azimuth make it the base point for
                // the offset calls below.
                Assert.Equal(new[] { 970.7107, 2170.7107, 50 + 0.02 * station, 135 }, centre, new Near(1e-3));
                var centrePoint = new PointPoco { North = centre[0], East = centre[1], Elevation = centre[2], Azimuth = centre[3] };

                // The right edge, 5 m towards the arc's centre, 3.5 * 2 % + 1.5 * 4 % lower.
                Assert.Equal(5, roads.GetRoadWidth(road, false), 9);
                // Offset 5 is to the right, which on a right-hand curve is towards the centre,
                // along azimuth 225. Each coordinate drops 5 cos 45 = 3.5355, and the elevation
                // drops 3.5 x 0.02 + 1.5 x 0.04 = 0.13.
                Assert.Equal(new[] { 967.1751, 2167.1751, centre[2] - 0.13 }, roads.CalcOffsetPillar(road, centrePoint, 5, true), new Near(1e-3));
                // Offset -2 is to the left, away from the centre: each coordinate gains 1.4142,
                // and the elevation drops 2 x 0.02 = 0.04 on the left slope.
                Assert.Equal(new[] { 972.1249, 2172.1249, centre[2] - 0.04 }, roads.CalcOffsetPillar(road, centrePoint, -2, true), new Near(1e-3));
                // With the last argument false, the offset stake carries no elevation and its
                // third value is NaN.
                Assert.True(double.IsNaN(roads.CalcOffsetPillar(road, centrePoint, 5, false)[2]));

                double[] stationOffset;
                // Inverse of the right-edge stake above; the tolerance is looser, 2e-3, than for
                // the forward calls.
                Assert.True(roads.GetStationAndOffsetByPoint(road, new[] { 967.1751, 2167.1751 }, out stationOffset));
                Assert.Equal(new[] { station, 5 }, stationOffset, new Near(2e-3));
                // N 1003 E 2040 lies on the first straight, 40 m from the start and 3 m north of
                // it. North is the left of an eastward line, hence -3.
                Assert.True(roads.GetStationAndOffsetByPoint(road, new[] { 1003.0, 2040 }, out stationOffset));
                Assert.Equal(new[] { 40.0, -3 }, stationOffset, new Near(1e-3));
                // E 1990 is 10 m before station 0, off the road, so no station is found.
                Assert.False(roads.GetStationAndOffsetByPoint(road, new[] { 1000.0, 1990 }, out stationOffset));
            }
            // The folder is deleted only after the using block has disposed the host.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// North 100 m, then east 100 m, turning on a radius of 50: tangents of 50 and a curve of
        /// 25 pi, so the last point lies at 100 - 50 + 25 pi + 100 - 50 unless its station is kept.
        /// </summary>
        [Fact]
        public void RoadByIntersectionPointsAsTheRoadScreensDefineIt()
        {
            // The first point has no station or radius; only the middle point carries the curve
            // radius.
            var points = new List<IntersectionPoint>
            {
                new IntersectionPoint { pointNorth = 0, pointEast = 0 },
                new IntersectionPoint { pointNorth = 100, pointEast = 0, pointStation = 100, pointCurveRadius = 50 },
                new IntersectionPoint { pointNorth = 100, pointEast = 100, pointStation = 200 },
            };
            // With false, the given station 200 of the last point is kept. The tangent length is R
            // tan(90/2) = 50, so the curve starts at station 100 - 50 = 50.
            RoadIntersection.CalcIntersectionStation(points, false);
            Assert.Equal(200, points[2].pointStation);
            Assert.Equal(50, points[1].ZH_Station, 6);
            // With true, stations are recomputed along the route: 50 + 25 pi of curve + 50 = 100 +
            // 25 pi, and the curve ends at 50 + 25 pi.
            RoadIntersection.CalcIntersectionStation(points, true);
            Assert.Equal(100 + 25 * Math.PI, points[2].pointStation, 6);
            Assert.Equal(50 + 25 * Math.PI, points[1].HZ_Station, 6);

            // Three elements come out: straight, curve, straight. The curve starts at N 50 E 0
            // with radius 50 and turns right; the last straight starts at N 100 E 50, heading 90.
            var items = RoadIntersection.TransferIntersectionToXYF(points);
            Assert.Equal(3, items.Count);
            Assert.Equal(new[] { 50, 50 + 25 * Math.PI, 50, 50, 0 }, new[] { items[1].startStation, items[1].endStation, items[1].startRadius, items[1].startNorth, items[1].startEast }, new Near(1e-6));
            Assert.Equal(RoadItemDirection.Right, items[1].direction);
            Assert.Equal(new[] { 100, 50, 90.0 }, new[] { items[2].startNorth, items[2].startEast, items[2].azimuth }, new Near(1e-3));

            // On the last straight, 10 m past the curve's end at N 100 E 50.
            var road = Road();
            // Only the horizontal items are replaced; the vertical and cross-section items of
            // Road() stay.
            road.RoadInfo.listHorizontalItems = items;
            // The service is built directly with a null argument, not through the store. Station
            // 60 + 25 pi is 10 m past the curve's end at 50 + 25 pi.
            var centre = new RoadService(null).CalcRoadStationCentralPillar(road, 60 + 25 * Math.PI);
            Assert.Equal(new[] { 100, 60.0 }, new[] { centre[0], centre[1] }, new Near(1e-3));
        }

        /// <summary>
        /// Element equality within a fixed tolerance, so that coordinates worked out by hand can be
        /// matched.
        /// </summary>
        private class Near : IEqualityComparer<double>
        {
            private readonly double tolerance;
            public Near(double tolerance) { this.tolerance = tolerance; }
            /// <summary>
            /// Inclusive bound: a difference exactly equal to the tolerance still counts as equal.
            /// </summary>
            public bool Equals(double a, double b) { return Math.Abs(a - b) <= tolerance; }
            /// <summary>
            /// A single hash value for all numbers, so no hash-based grouping can separate values
            /// that Equals treats as near.
            /// </summary>
            public int GetHashCode(double a) { return 0; }
        }
    }
}
