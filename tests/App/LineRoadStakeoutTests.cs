using System;
using System.Composition.Hosting;
using System.Linq;
using App.Droid.Activities;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Xunit;

namespace Tests.App
{
    /// <summary>The GNSS line and road stakeouts, each from its start to a saved point, over a job with a line and a road and fixes along them.</summary>
    [Collection("AndroidHost")]
    public class LineRoadStakeoutTests : JobHost
    {
        /// <summary>The stored points whose names start with the prefix (a staked point has no feature flag, so no listing of the job's points shows it).</summary>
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
            using (CompositionHost container = Compose())
            {
                JobPoco job = container.GetExport<IJobService>().GetActiveJob();
                container.GetExport<IDataService>().SaveLine(new LinePoco { Name = "L1", StartPosition = ends[0], EndPosition = ends[1], StartStation = 0, Interval = 20 },
                    job.DataSetList[FeatureSourceType.StakeoutPoint]);
            }
            SeedReceiver(47.0001, 47.00018);

            string[] lines = Run(typeof(LineStakeoutActivity), null, "tap select", "pick dataLinesList 0", "tap station_right", "wait 2000",
                "tap start_stakeout", "wait 2500", "show", "tap end_and_save_stakeout", "button OK", "show", "key Back");
            string[] again = Run(typeof(LineStakeoutActivity), null, "show");

            Assert.Contains("  toCurrentStation StationTextView \"20.003\"", lines);
            Assert.Contains("  toLineOffset DistanceTextView \"0.000\"", lines);
            Assert.Contains("  station StationEditText \"40.000\"", lines);
            PointPoco point = Saved("L1_20_").Single();
            Assert.EndsWith("_stakeout", point.Name);
            Assert.Equal(0.003, Math.Round(point.North - ends[0].North - 20, 3));
            Assert.Contains("  line_name TextView \"L1\"", again);
        }
    }
}
