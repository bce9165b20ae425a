/*
 * Drives the receiver stakeout screen with scripted commands over a job and receiver positions
 * seeded beforehand, then checks the screen's output lines and the stored job. The first test
 * walks the receiver north onto P1, samples the guide values at each "show", saves the staked
 * point and reads back the job's progress and the saved feature through a fresh composition. The
 * second fills a job with fifty points and checks that a staked point is refused and nothing is
 * stored.
 */
using System;
using System.Composition.Hosting;
using System.Globalization;
using System.Linq;
using App.Droid.Activities;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Xunit;

namespace Tests.App
{
    [Collection("AndroidHost")]
    public class PointStakeoutTests : JobHost
    {
        [Fact]
        public void APointIsStakedOutWithTheReceiverAndSaved()
        {
            PointPoco[] points = SeedJob(null, new[] { 47.0, 9.0 }, new[] { 47.0001, 9.0001 }, new[] { 47.0003, 9.0 });
            // The latitudes rise in steps of 1e-5 degree (about 1.1 m) at P1's longitude and end
            // on P1 itself, so the guide's forward distance can only fall and finally reach zero.
            SeedReceiver(46.99994, 46.99995, 46.99996, 46.99997, 46.99998, 46.99999, 47.0);

            // The first start comes before any point is picked and gets the "No position" dialog
            // checked below; the three shows, one second and then 4.5 s apart, sample the guide as
            // the positions advance.
            string[] lines = Run(typeof(PointStakeoutActivity), null, "tap stakeoutStart", "button OK", "tap pointSelectButton", "wait 1000",
                "pick dataPointsList 0", "wait 2000", "tap stakeoutStart", "wait 1000", "show", "wait 1000", "show", "wait 4500", "show",
                "tap stakeoutEndAndSave", "type savePtName P1s", "button OK", "show", "tap pointNearMeButton", "wait 1000", "show", "key Back");

            Assert.Equal("dialog: No position [OK]", lines[1]);
            Assert.Contains("finished: DataPointsActivity Ok 0", lines);
            // Walking north to P1: the way forward shrinks to nothing, none of it to the side; then it is reached,
            // so ending asks for no confirmation.
            double[] forward = lines.Where(l => l.StartsWith("  forwardTextValue ") && !l.EndsWith("(hidden)")).Select(l => double.Parse(l.Split('"')[1], CultureInfo.InvariantCulture)).ToArray();
            // One visible forward value per show; values of hidden views are dropped by the
            // filter.
            Assert.Equal(3, forward.Length);
            // No value rises from one show to the next and the last is exactly 0, so P1 was
            // reached; the joined values become the failure message.
            Assert.True(forward[0] > 1 && forward.Zip(forward.Skip(1), (a, b) => a >= b).All(x => x) && forward[2] == 0, string.Join(" ", forward));
            // The longitude never changes, so the sideways value stays at zero to three decimals
            // at every show.
            Assert.All(lines.Where(l => l.StartsWith("  leftTextValue ") && !l.EndsWith("(hidden)")), l => Assert.EndsWith("\"0.000\"", l));
            Assert.DoesNotContain(lines, l => l.Contains("not reached"));
            // The next point comes up, and "near me" goes back to P1.
            string[] names = lines.Where(l => l.StartsWith("  pointNameText ")).ToArray();
            Assert.Equal(new[] { "\"P1\"", "\"P1\"", "\"P1\"", "\"P2\"", "\"P1\"" }, names.Select(l => l.Substring(l.IndexOf('"'))));
            Assert.Equal("finished: PointStakeoutActivity", lines[lines.Length - 3]);

            using (CompositionHost container = Compose())
            {
                JobPoco job = container.GetExport<IJobService>().GetActiveJob();
                // The stored progress is P1's index, which matches the last name shown after "near
                // me".
                Assert.Equal(0, job.LastPointStakeoutIndex);
                Assert.Equal("3", job.LastTolerenceStakeout);
                PointPoco staked = container.GetExport<IDataManager>().GetFeatures((id, type, flags) => id == job.DataSetList[FeatureSourceType.Stakeout])
                    .Select(f => ServiceMethod.PointToPointPoco(f, null, null)).Single();
                // Rounded to millimetres, the saved point lies on P1 and keeps the code C1.
                Assert.Equal(new object[] { "P1s", "C1", 0.0, 0.0 }, new object[] { staked.Name, staked.Code, Math.Round(staked.North - points[0].North, 3),
                    Math.Round(staked.East - points[0].East, 3) });
            }
        }

        [Fact]
        public void InTrialModeNoPointIsSavedIntoAJobThatHoldsFiftyPoints()
        {
            // Fifty points 1e-4 degree apart in latitude, exactly the trial limit that the dialog
            // names.
            SeedJob(null, Enumerable.Range(0, 50).Select(i => new[] { 47.0 + i * 1e-4, 9.0 }).ToArray());
            SeedReceiver(47.0);

            string[] lines = Run(typeof(PointStakeoutActivity), null, "tap pointSelectButton", "wait 1000", "pick dataPointsList 0", "wait 2000",
                "tap stakeoutStart", "wait 1200", "tap stakeoutEndAndSave", "button OK", "button OK", "key Back");

            Assert.Equal("dialog: Trial version: a job holds at most 50 points [OK]", lines[lines.Length - 4]);
            using (CompositionHost container = Compose())
            {
                JobPoco job = container.GetExport<IJobService>().GetActiveJob();
                // The refused save left the job's Stakeout data set empty.
                Assert.Empty(container.GetExport<IDataManager>().GetFeatures((id, type, flags) => id == job.DataSetList[FeatureSourceType.Stakeout]));
            }
        }
    }
}
