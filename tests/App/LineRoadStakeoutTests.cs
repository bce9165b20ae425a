using System;
using System.Collections.Generic;
using System.Composition.Hosting;
using System.Globalization;
using System.Linq;
using App.Droid.Activities;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using Services.Pcl.Utils;
using Xunit;

namespace Tests.App
{
    /// <summary>The GNSS line and road stakeouts, each from its start to a saved point, over a job with a line and a road and fixes along them.</summary>
    [Collection("AndroidHost")]
    public class LineRoadStakeoutTests : JobHost
    {
        /// <summary>The stored points whose names start with the prefix.</summary>
        private PointPoco[] Saved(string prefix)
        {
            using (CompositionHost container = Compose())
            {
                return container.GetExport<IDataManager>().GetFeatures((dataSet, type, flags) => type == GeometryType.Point)
                    .Select(x => ServiceMethod.PointToPointPoco(x, null, null)).Where(p => p.Name.StartsWith(prefix)).ToArray();
            }
        }

        [Fact]
        public void LineStakeoutStakesAStationOfThePickedLineAndTheJobKeepsTheLine()
        {
            // The line L1 runs 111 m north from the job's point P1 to P2; the receiver walks from it to station 20.
            PointPoco[] ends = SeedJob(null, new[] { 47.0, 9.0 }, new[] { 47.001, 9.0 });
            double length;
            using (CompositionHost container = Compose())
            {
                JobPoco job = container.GetExport<IJobService>().GetActiveJob();
                IDataService data = container.GetExport<IDataService>();
                NamePoco line = data.SaveLine(new LinePoco { Name = "L1", StartPosition = ends[0], EndPosition = ends[1], StartStation = 0, Interval = 20 },
                    job.DataSetList[FeatureSourceType.StakeoutPoint]);
                length = data.GetLine(line.Id, null, null).Length;
            }
            SeedReceiver(47.0001, 47.00018);

            string[] lines = Run(typeof(LineStakeoutActivity), null, "tap select", "pick dataNamesList 0", "tap station_right", "wait 2500",
                "tap start_stakeout", "wait 3000", "show", "tap end_and_save_stakeout", "button OK", "show", "key Back");
            // Again, at station 120 past the line's end and 2 m right of it, started, quit and started again.
            string[] again = Run(typeof(LineStakeoutActivity), null, new[] { "show" }.Concat(Enumerable.Repeat("tap station_right", 6))
                .Concat(new[] { "type offset 2", "wait 2500", "tap start_stakeout", "wait 1000", "key Back", "tap start_stakeout", "wait 1000", "show", "key Back", "key Back" }).ToArray());
            // At the line's length as the station, with no offset, the target is the line's end.
            string[] end = Run(typeof(LineStakeoutActivity), null, "type station " + length.ToString("R", CultureInfo.InvariantCulture), "type offset 0",
                "wait 2500", "tap start_stakeout", "wait 1000", "show", "key Back", "key Back");

            Assert.Contains("  toCurrentStation StationTextView \"20.003\"", lines);
            Assert.Contains("  toLineOffset DistanceTextView \"0.000\"", lines);
            Assert.Contains("  station StationEditText \"40.000\"", lines);
            PointPoco point = Saved("L1_20_").Single();
            Assert.EndsWith("_stakeout", point.Name);
            Assert.Equal(0.003, Math.Round(point.North - ends[0].North - 20, 3));
            Assert.Contains("  line_name TextView \"L1\"", again);
            // The target stays 2 m right of the line, the offset applied once.
            Assert.Equal(2, Math.Round(double.Parse(again.Last(l => l.StartsWith("  east ")).Split('"')[1], CultureInfo.InvariantCulture) - ends[0].East, 3));
            Assert.Equal(ends[1].North, double.Parse(end.Last(l => l.StartsWith("  north ")).Split('"')[1], CultureInfo.InvariantCulture), 3);
        }

        [Fact]
        public void RoadStakeoutStakesAnOffsetOfTheRoadWithinTheTrialLimit()
        {
            // The road R1 from the job's point 200 m north, rising 1 %: 3 m wide on the left, 3.5 m on the right, falling 2 %;
            // R0, the same 100 m east, is stored first and offered first, and R1 is picked from the roads list.
            PointPoco start = SeedJob(null, new[] { 47.0, 9.0 })[0];
            string[] none = Run(typeof(RoadStakeoutActivity), null);
            using (CompositionHost container = Compose())
            {
                var road = new RoadPoco { Name = "R0", startRoadStation = 0, endRoadStation = 200, intervalDistance = 20, RoadInfo = new Road
                {
                    horizontalDefineMethod = RoadHorizontalDefineMethod.hItemList,
                    listHorizontalItems = new List<RoadHorizontalDefineItem> { new RoadHorizontalDefineItem { startStation = 0, endStation = 200, length = 200,
                        startNorth = start.North, startEast = start.East + 100, azimuth = 0, startRadius = 1e45, endRadius = 1e45, direction = RoadItemDirection.Line } },
                    listVerticalItems = new List<RoadVerticalDefineItem> { new RoadVerticalDefineItem { slopeChangeStation = 0, slopeChangeElevation = 500 },
                        new RoadVerticalDefineItem { slopeChangeStation = 200, slopeChangeElevation = 502 } },
                    listLeftTranverseItems = new List<RoadTranverseDefineItem> { new RoadTranverseDefineItem { width = 3, slope = -0.02 } },
                    listRightTranverseItems = new List<RoadTranverseDefineItem> { new RoadTranverseDefineItem { width = 3.5, slope = -0.02 } },
                    listIntersectionPoints = new List<IntersectionPoint>()
                } };
                container.GetExport<IRoadService>().Save(road);
                road.Name = "R1";
                road.RoadInfo.listHorizontalItems[0].startEast = start.East;
                container.GetExport<IRoadService>().Save(road);
            }
            SeedReceiver(47.0001, 47.00018);

            // 2 m left of station 20, kept when an offset past the right edge is refused; station 100 lies 5 intervals out; the end station 200.
            string[] lines = Run(typeof(RoadStakeoutActivity), null, "tap stakeoutRoadList_Id", "pick dataNamesList 1", "pick stakeoutRoadType_Id 3", "tap stakeoutStationRight_Id", "tap roadCustomOffset_Id",
                "type inputStandard -2", "button OK", "tap roadCustomOffset_Id", "type inputStandard 4", "button OK", "button OK", "button Cancel", "show", "wait 2500", "tap stakeoutStart_Id", "wait 3000", "show",
                "tap stakeoutEndAndSave_Id", "button OK", "button OK",
                "type stakeoutStation_Id 100", "tap stakeoutStart_Id", "button OK", "type stakeoutStation_Id 200", "show", "key Back");

            Assert.Contains("toast: No road is defined", none);
            Assert.Contains("dialog: The offset is outside the road [OK]", lines);
            Assert.Contains("    *[1] R1", lines);
            Assert.Contains("  stakeoutEast_Id DistanceTextView \"499998.000\"", lines);
            Assert.Contains("  stakeoutElevation_Id DistanceTextView \"500.160\"", lines);
            Assert.Contains("  toRoadCurrentStation_Id StationTextView \"20.003\"", lines);
            Assert.Contains("  toRoadOffsetStation_Id DistanceTextView \"0.000\"", lines);
            Assert.Contains("  toRoadPillerOffset_Id DistanceTextView \"-2.000\"", lines);
            Assert.EndsWith("_stakeout", Saved("R1_20_").Single().Name);
            Assert.Contains("dialog: Trial version: stakeout is limited to 5 stations from the road start [OK]", lines);
            Assert.Contains("  stakeoutElevation_Id DistanceTextView \"501.960\"", lines);
        }
    }
}
