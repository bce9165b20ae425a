/*
 * Composes the services over real stores in a new folder with Store.Compose, uses them through
 * their interfaces, and deletes the folder once the host is disposed. One test saves and reopens a
 * job with its stakeout progress, one pages through a job's points filtered by source and flag,
 * one computes a station and its offsets on a saved line, and one switches the position filter's
 * spatial reference on and off.
 */
using System.IO;
using System.Linq;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsl;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Tests.Data;
using Xunit;

namespace Tests.AppServices
{
    /// <summary>
    /// The services as the start composes them, over the real stores in a fresh folder; a job,
    /// its points and a line made through their public calls, as the screens' helpers make them.
    /// </summary>
    public class JobDataTests
    {
        [Fact]
        public void JobSavedOpenedAndReadBackWithItsStakeoutPlace()
        {
            string folder;
            using (var host = Store.Compose(out folder))
            {
                var jobs = host.GetExport<IJobService>();
                // A fresh store has no active job.
                Assert.Null(jobs.GetActiveJob());
                var job = new JobPoco { Name = "Site A" };
                Assert.True(jobs.Save(job).IsSuccess());
                jobs.ActiveJob = job;

                var open = jobs.GetActiveJob();
                // A new job starts with -1 for both the point and the line stakeout progress.
                Assert.Equal(-1, open.LastPointStakeoutIndex);
                Assert.Equal(-1, open.LastLineStakeoutId);
                // A data set for each source, made once.
                Assert.Equal(5, open.DataSetList.Values.Distinct().Count());
                open.LastPointStakeoutIndex = 7;
                open.LastTolerenceStakeout = "2";
                Assert.True(jobs.Save(open).IsSuccess());

                // Reading ActiveJob again returns the saved progress and tolerance, and the same
                // data sets.
                var again = jobs.ActiveJob;
                Assert.Equal(7, again.LastPointStakeoutIndex);
                Assert.Equal("2", again.LastTolerenceStakeout);
                Assert.Equal(open.DataSetList, again.DataSetList);
                // No station setup has been saved, so its instrument height comes back as NaN.
                Assert.True(double.IsNaN(jobs.GetStationSetup(again).InstrumentHeight));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PointsOfAJobListedAPageAtATimeFromTheirSources()
        {
            string folder;
            using (var host = Store.Compose(out folder))
            {
                var jobs = host.GetExport<IJobService>();
                var data = host.GetExport<IDataService>();
                var job = new JobPoco { Name = "Site B" };
                jobs.Save(job);
                foreach (var i in Enumerable.Range(1, 5))
                {
                    // Targets to stake out, and between them a point staked out before, saved as the
                    // screens save it: with no kind (flag) of its own.
                    var point = new PointPoco { Name = "P" + i, North = 1000 + i, East = 500, Elevation = 10, Flags = FeatureFlag.StakeOutPoint, SourceType = FeatureSourceType.StakeoutPoint };
                    // The data set is chosen from the job's list by the point's source type.
                    point.DataSetId = data.GetDatasetIdBySourceType(point.SourceType, job.DataSetList);
                    Assert.True(data.SavePoint(point, null, null, true).Status.IsSuccess());
                    var staked = new PointPoco { Name = "S" + i, North = 2000, East = 600, SourceType = FeatureSourceType.Stakeout };
                    staked.DataSetId = data.GetDatasetIdBySourceType(staked.SourceType, job.DataSetList);
                    data.SavePoint(staked, null, null, true);
                }

                // Every source except Stakeout, so the S points are left out.
                var targets = FeatureSourceType.All.Remove(FeatureSourceType.Stakeout);
                // Skipping 2 of P1 to P5 and taking 2 gives P3 and P4; P3 lies at North 1000 + 3.
                var page = data.ListPointsOfJobAsync(job, null, FeatureFlag.ANY, targets, 2, 2, SolutionType.ALL).Result;
                Assert.Equal(new[] { "P3", "P4" }, page.Select(x => x.Name));
                Assert.Equal(1003, page[0].North);
                // Skipping 4 leaves only P5, however large the page.
                Assert.Equal(new[] { "P5" }, data.ListPointsOfJobAsync(job, null, FeatureFlag.All, targets, 4, 200).Result.Select(x => x.Name));
                // The Stakeout source alone yields all five S points, saved without a flag.
                Assert.Equal(5, data.ListPointsOfJobAsync(job, null, FeatureFlag.ANY, FeatureSourceType.Stakeout, 0, 200).Result.Count);
                // The targets carry StakeOutPoint, so a PreplanPoint filter matches none of them.
                Assert.Empty(data.ListPointsOfJobAsync(job, null, FeatureFlag.PreplanPoint, targets, 0, 200).Result);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StationPointAndOffsetOfALine()
        {
            string folder;
            using (var host = Store.Compose(out folder))
            {
                var data = host.GetExport<IDataService>();
                var cogo = host.GetExport<IAtomCogoService>();
                var job = new JobPoco { Name = "Site C" };
                host.GetExport<IJobService>().Save(job);
                // 30 m north and 40 m east: 50 m long on an azimuth of atan(4/3) = 53.1301 degrees.
                var saved = data.SaveLine(new LinePoco
                {
                    Name = "L1",
                    StartPosition = new PointPoco { North = 1000, East = 500 },
                    EndPosition = new PointPoco { North = 1030, East = 540 },
                    StartStation = 100,
                    Interval = 10
                }, job.DataSetList[FeatureSourceType.StakeoutPoint]);

                var line = data.GetLine(saved.Id, null, null);
                Assert.Equal("L1", line.Name);
                Assert.Equal(50, line.Length, 9);
                Assert.Equal(53.130102, line.Azimuth.Value, 6);
                Assert.Equal(10, line.Interval);
                // Station 125 is 25 m on: 0.8 and 0.6 of it east and north.
                var onLine = cogo.CalcLineCustomizedStation(line, 125 - line.StartStation);
                // The results come as east, then north: 500 + 0.8 × 25 = 520 and 1000 + 0.6 × 25 =
                // 1015.
                Assert.Equal(520, onLine[0], 9);
                Assert.Equal(1015, onLine[1], 9);
                // 5 m to the right is 3 m east and 4 m south of it; to the left the other way.
                var right = cogo.CalcLineCustomizedOffset(onLine, line.Azimuth, 5);
                Assert.Equal(523, right[0], 9);
                Assert.Equal(1011, right[1], 9);
                // A negative offset goes left: 520 − 3 = 517 east.
                Assert.Equal(517, cogo.CalcLineCustomizedOffset(onLine, line.Azimuth, -5)[0], 9);
                // An id with no saved line gives null.
                Assert.Null(data.GetLine(saved.Id + 100, null, null));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PositionsGivenInTheJobsSystemOnlyForAGridJob()
        {
            string folder;
            using (var host = Store.Compose(out folder))
            {
                var crs = host.GetExport<ICoordSysService>().GetCoordSys("UTM", "50 North");
                var positions = host.GetExport<IPositionService>();
                // With true the position filter takes the system's id; with false its id drops
                // back to 0.
                positions.SetSpatialReference(crs, true);
                Assert.NotEqual(0, crs.Id);
                Assert.Equal(crs.Id, host.GetExport<PositionTranformationFilter>().Srid);
                positions.SetSpatialReference(crs, false);
                Assert.Equal(0, host.GetExport<PositionTranformationFilter>().Srid);
            }
            Directory.Delete(folder, true);
        }
    }
}
