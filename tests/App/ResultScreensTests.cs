/*
 * Starts each result screen by itself with a JSON parameter, scripts its input, and reads back the
 * JSON it returns from the "finished: SCREEN Ok JSON" line that Returned cuts out. Tests that need
 * data seed it through SeedJob and the services of a composition before Run, and those that store
 * something read it back through a new composition afterwards. It covers the point and line
 * pickers, defining a line and a point with their input checks, the stakeout guide setting, the
 * GNSS survey screen and the map's road list.
 */
using System;
using System.Collections.Generic;
using System.Composition.Hosting;
using System.Linq;
using App.Droid.Activities;
using App.Droid.Utils;
using Brimeto.Ems.Definition;
using Newtonsoft.Json;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using Services.Pcl.Utils;
using Xunit;

namespace Tests.App
{
    /// <summary>The screens that the stakeout and road screens start for a result, each started with its parameter.</summary>
    [Collection("AndroidHost")]
    public class ResultScreensTests : JobHost
    {
        /// <summary>The JSON that the screen returned, as the line "finished: SCREEN Ok JSON" shows it.</summary>
        private static string Returned(string[] lines, Type screen)
        {
            // Single requires exactly one Ok finish of that screen; whatever follows the prefix is
            // the returned JSON.
            return lines.Single(l => l.StartsWith("finished: " + screen.Name + " Ok ")).Substring(("finished: " + screen.Name + " Ok ").Length);
        }

        [Fact]
        public void DataPointsListsTheStakeoutTargetsByIndexOrAllPointsToPickOne()
        {
            SeedJob(null, new[] { 47.0, 9.0 }, new[] { 47.0001, 9.0 });
            using (CompositionHost container = Compose())
            {
                JobPoco job = container.GetExport<IJobService>().GetActiveJob();
                // S1 goes to the Stakeout data set, so it counts as a staked point and not as a
                // target.
                var staked = new PointPoco { Name = "S1", North = 1, East = 2, Flags = FeatureFlag.StakeOutPoint, SourceType = FeatureSourceType.Stakeout,
                    DataSetId = job.DataSetList[FeatureSourceType.Stakeout] };
                container.GetExport<IDataService>().SavePoint(staked, null, null, true);
            }

            // ViewFromStakeout lists only the targets and returns the picked index; ViewAndSelect
            // lists every point, S1 included, and returns the picked point itself.
            string[] fromStakeout = Run(typeof(DataPointsActivity), JsonConvert.SerializeObject(new ViewPointsParam { typeActivity = GetType(),
                viewPointsType = ViewPointsType.ViewFromStakeout }), "wait 1000", "show", "pick dataPointsList 1");
            string[] all = Run(typeof(DataPointsActivity), JsonConvert.SerializeObject(new ViewPointsParam { typeActivity = GetType(),
                viewPointsType = ViewPointsType.ViewAndSelect }), "wait 1000", "show", "pick dataPointsList 2");

            // List rows start with four spaces and "[", and their sixth space-separated field is
            // the point's name.
            Assert.Equal(new[] { "P1", "P2" }, fromStakeout.Where(l => l.StartsWith("    [")).Select(l => l.Split(' ')[5]));
            // Picking row 1 returns just "1", P2's index in the target list.
            Assert.Equal("1", Returned(fromStakeout, typeof(DataPointsActivity)));
            Assert.Equal(new[] { "P1", "P2", "S1" }, all.Where(l => l.StartsWith("    [")).Select(l => l.Split(' ')[5]));
            // Row 2 of the full list is S1, returned as a serialised PointPoco.
            Assert.Equal("S1", JsonConvert.DeserializeObject<PointPoco>(Returned(all, typeof(DataPointsActivity))).Name);
        }

        [Fact]
        public void DataLinesListsTheJobsLinesToPickOne()
        {
            SeedJob(null);
            JobPoco job;
            using (CompositionHost container = Compose())
            {
                job = container.GetExport<IJobService>().GetActiveJob();
                foreach (string name in new[] { "L1", "L2" })
                {
                    // Both lines run 10 m north from the origin; only their names differ.
                    container.GetExport<IDataService>().SaveLine(new LinePoco { Name = name, StartPosition = new PointPoco(), EndPosition = new PointPoco { North = 10 } },
                        job.DataSetList[FeatureSourceType.StakeoutPoint]);
                }
            }

            string[] lines = Run(typeof(DataLinesActivity), JsonConvert.SerializeObject(new ViewLinesParam { typeActivity = GetType(), jobPoco = job }),
                "show", "pick dataNamesList 1");

            Assert.Equal(new[] { "L1", "L2" }, lines.Where(l => l.StartsWith("    [")).Select(l => l.Split(' ')[5]));
            // Picking row 1 returns L2 as a NamePoco.
            Assert.Equal("L2", JsonConvert.DeserializeObject<NamePoco>(Returned(lines, typeof(DataLinesActivity))).Name);
        }

        [Fact]
        public void DefineLineSavesTheLineWithTheJobOnceItHasAnInterval()
        {
            SeedJob(null);

            // An interval of 0 is refused with a dialog, which "button OK" closes before the
            // interval 20 is typed and accepted.
            string[] lines = Run(typeof(DefineLineActivity), JsonConvert.SerializeObject(new ActivityNavParam { typeActivity = GetType() }),
                "type defineLineName A1", "type defineLineStartNorth 1000", "type defineLineStartEast 500", "type defineLineStartElevation 10",
                "type defineLineEndNorth 1030", "type defineLineEndEast 540", "type defineLineEndElevation 12", "type defineLineStartStation 100",
                "type defineLineInterval 0", "tap defineLineOk", "button OK", "type defineLineInterval 20", "tap defineLineOk");

            Assert.Contains("dialog: Please enter valid values [OK]", lines);
            using (CompositionHost container = Compose())
            {
                // The Id in the returned NamePoco is enough to read the stored line back.
                LinePoco line = container.GetExport<IDataService>().GetLine(JsonConvert.DeserializeObject<NamePoco>(Returned(lines, typeof(DefineLineActivity))).Id, null, null);
                // The ends lie 30 m north and 40 m east apart, so the length is 50 m; the 2 m rise
                // between elevations 10 and 12 does not enter it.
                Assert.Equal(new object[] { "A1", 100.0, 20.0, 50.0 }, new object[] { line.Name, line.StartStation, line.Interval, Math.Round(line.Length, 6) });
            }
        }

        [Fact]
        public void DefinePointReturnsThePointOnceItHasItsCoordinates()
        {
            // The first OK comes without an elevation and is refused; once 499.5 is typed, the
            // point is returned.
            string[] lines = Run(typeof(DefinePointActivity), JsonConvert.SerializeObject(new DefineParam { typeActivity = GetType() }),
                "type definePointName D1", "type definePointCode K", "type definePointNorth 5205160.5", "type definePointEast 500001",
                "tap definePointOk", "button OK", "type definePointElevation 499.5", "tap definePointOk");

            Assert.Contains("dialog: Please enter valid values [OK]", lines);
            PointPoco point = JsonConvert.DeserializeObject<PointPoco>(Returned(lines, typeof(DefinePointActivity)));
            // The returned point holds the typed values unchanged.
            Assert.Equal(new object[] { "D1", "K", 5205160.5, 500001.0, 499.5 }, new object[] { point.Name, point.Code, point.North, point.East, point.Elevation });
        }

        [Fact]
        public void StakeoutSettingsStoresAndReturnsTheGuide()
        {
            string[] lines = Run(typeof(StakeoutSettingsActivity), JsonConvert.SerializeObject(new ActivityNavParam { typeActivity = GetType() }),
                "show", "pick stakeoutSettingsGuideType 1", "tap stakeoutSettingsOk");

            // Before the pick, row 0 (Arrow) carries the star of the current choice.
            Assert.Contains("    *[0] Arrow: left/right and forward/backward", lines);
            // The screen returns the picked index, and the service afterwards reports that choice,
            // so it was stored and not only returned.
            Assert.Equal("1", Returned(lines, typeof(StakeoutSettingsActivity)));
            using (CompositionHost container = Compose())
            {
                Assert.Equal(StakeoutGuideType.offsetValues, container.GetExport<IStakeoutService>().GetGuideType());
            }
        }

        [Fact]
        public void SurveyGnssReturnsTheCurrentPositionInTheJobsGrid()
        {
            // The job's single point offset is 1 m north, and the receiver is placed on P1 at
            // 47.0, 9.0.
            PointPoco fix = SeedJob(new SinglePointOffset { northOffset = 1 }, new[] { 47.0, 9.0 })[0];
            SeedReceiver(47.0);

            // Measuring before a position has arrived is refused; after two seconds the named
            // point is measured.
            string[] lines = Run(typeof(SurveyGnssActivity), JsonConvert.SerializeObject(new SurveyGnssParam { typeActivity = GetType() }),
                "tap surveyGnssMeasure", "button OK", "wait 2000", "type surveyGnssName M1", "tap surveyGnssMeasure");

            Assert.Equal("dialog: No position [OK]", lines[1]);
            PointPoco point = JsonConvert.DeserializeObject<PointPoco>(Returned(lines, typeof(SurveyGnssActivity)));
            // The job's single point offset (1 m north) is taken off the receiver's position.
            Assert.Equal(new object[] { "M1", -1.0, 0.0, "RTKFixed" }, new object[] { point.Name, Math.Round(point.North - fix.North, 3),
                Math.Round(point.East - fix.East, 3), point.SolutionType });
        }

        [Fact]
        public void MapListsTheRoadItGets()
        {
            // One horizontal segment from station 0 to 120, starting at N 1000 E 500.
            var road = new List<RoadHorizontalDefineItem> { new RoadHorizontalDefineItem { startStation = 0, endStation = 120, startNorth = 1000, startEast = 500 } };

            string[] lines = Run(typeof(MapActivity), JsonConvert.SerializeObject(new MapParam { operationType = MapOperationType.ViewRoad, list = road }), "show", "key Back");

            // The row shows the station range and the start coordinates to three decimals.
            Assert.Contains("    [0] 0.000 - 120.000 | N 1000.000 E 500.000", lines);
        }
    }
}
