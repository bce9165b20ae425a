using System;
using System.Collections.Generic;
using System.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;
using App.Droid.Activities;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Lsi;
using Services.Pcl;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The total-station stakeout screens over the job "Site" with its station setup: the station ST 40 m south and 30 m
    /// west of P1, instrument height 1.6 m, the circle reading 0.5 rad towards north (the scene's orientation), the
    /// target 1.5 m high; the app connects the total station, whose scene the test writes and moves meanwhile.
    /// </summary>
    [Collection("AndroidHost")]
    public class OpticalStakeoutTests : JobHost
    {
        private PointPoco station;

        private PointPoco[] SeedStation()
        {
            PointPoco[] points = SeedJob(null, new[] { 47.0, 9.0 }, new[] { 47.001, 9.0 });
            station = new PointPoco { Name = "ST", North = points[0].North - 40, East = points[0].East - 30, Elevation = 498 };
            using (CompositionHost container = Compose())
            {
                IConfigureManager settings = container.GetExport<IConfigureManager>();
                settings.SaveSetting(ConfigTags.StatonSetupHead + "Site", new OpticalStation { station = station, InstrumentHeight = 1.6,
                    BacksightAzimuth = 0, Backsight = new Backsight { BacksightPointMeasured = new PointPoco { HA = 0.5 * 180 / Math.PI } } });
                settings.SaveSetting(ConfigTags.OpticalTarget, new OpticalTarget { TargetHight = 1.5 });
                settings.SaveSetting(ConfigTags.InstrumentType, PositionInstrumentType.ExternalOptical);
                settings.SaveSetting(ConfigTags.ReceiverSelectedDevice, new DevicePoco { Name = "TS1", connectionType = InstrumentConnectionType.Bluetooth });
            }
            return points;
        }

        /// <summary>The scene: the station's instrument, and the prism on its pole north, east and up of the point.</summary>
        private void Prism(PointPoco at, double north, double east, double up, int face = 1)
        {
            string scene = Path.Combine(files, "scene.txt");
            File.WriteAllLines(scene, new[] { "orientation 0.5", "face " + face,
                string.Format(CultureInfo.InvariantCulture, "station {0} {1} {2}", station.East, station.North, station.Elevation + 1.6),
                string.Format(CultureInfo.InvariantCulture, "prism {0} {1} {2}", at.East + east, at.North + north, at.Elevation + 1.5 + up) });
            Optical.TotalStationTests.setenv("BRASATEC_TS_SCENE", scene, 1);
        }

        /// <summary>What the view showed at each show, label and value run together: "Left 0.457".</summary>
        private static string[] Shown(string[] lines, params string[] ids)
        {
            return lines.Where(l => ids.Any(id => l.StartsWith("  " + id + " ")) && !l.EndsWith("(hidden)")).Select(l => l.Split('"')[1])
                .Chunk(ids.Length).Select(values => string.Join(" ", values)).ToArray();
        }

        /// <summary>The screen run as on a device whose locale writes a decimal comma.</summary>
        private static string[] RunWithDecimalComma(Type activity, IEnumerable<string> commands)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                return Run(activity, null, commands);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        private IEnumerable<string> StakeOutP1(PointPoco p1)
        {
            yield return "tap point_select";
            yield return "wait 300";
            yield return "pick dataPointsList 0";
            yield return "wait 1000";
            yield return "tap start";
            yield return "key Back";
            yield return "wait 1000";
            yield return "show";
            Prism(p1, 0.01, -0.01, 0.002);
            foreach (string command in new[] { "tap start", "wait 1000", "show", "tap end_and_save", "type point_name P1s", "button OK", "show" })
            {
                yield return command;
            }
        }

        [Fact]
        public void APointIsStakedOutWithTheTotalStationAndSavedWithTheStationSetup()
        {
            PointPoco[] points = SeedStation();
            Prism(points[0], 0.5, -0.2, 0.1);
            File.AppendAllLines(Path.Combine(files, "scene.txt"), new[] { "measuring 1000" });

            string[] lines = RunWithDecimalComma(typeof(PointStakeoutOpticalActivity), StakeOutP1(points[0]));

            // Cancelling the measurement (of a second) tells the instrument; its answer, the prism 0.5 m north, 0.2 m west and 0.1 m
            // above P1, is shown: where P1 lies from it, and the circle reading towards P1 (its azimuth 36.87 + 28.65).
            Assert.Contains("toast: Measurement cancelled", lines);
            Assert.Equal(new[] { "65.5178 0.5242 Left 0.457 Backward 0.284 Up 0.100", "65.5178 0.0160 Left 0.014 Backward 0.002 Up 0.002" },
                Shown(lines, "ha_expected", "ha_offset", "left_right_text", "left_right", "forward_backward_text", "forward_backward", "down_up_text", "down_up"));
            // Within the tolerance (3 cm) it ends without asking, and the next point comes up.
            Assert.DoesNotContain(lines, l => l.Contains("End the stakeout?"));
            Assert.Equal(new[] { "P1", "P1", "P2" }, Shown(lines, "point_name"));
            using (CompositionHost container = Compose())
            {
                JobPoco job = container.GetExport<IJobService>().GetActiveJob();
                PointPoco staked = container.GetExport<IDataManager>().GetFeatures((id, type, flags) => id == job.DataSetList[FeatureSourceType.SurveyOptical])
                    .Select(f => ServiceMethod.PointToPointPoco(f, null, null)).Single();
                Assert.Equal(new object[] { "P1s", "C1", 0.01, -0.01, 0.002, "ST", station.North, 1.6, 1.5, 1.0 }, new object[] { staked.Name, staked.Code,
                    Math.Round(staked.OffsetNorth, 6), Math.Round(staked.OffsetEast, 6), Math.Round(staked.OffsetUp, 6), staked.StationName, staked.StationNorth,
                    staked.InstrumentHeight, staked.TargetHeight, staked.CombineScaleFactor });
            }
        }

        private IEnumerable<string> StakeOutStation20(PointPoco p1)
        {
            foreach (string command in new[] { "tap select", "pick dataNamesList 0", "tap stationRight", "type offset 2", "type designElevation 500", "wait 1000",
                "tap stakeoutStart", "wait 1000", "show" })
            {
                yield return command;
            }
            Prism(p1, 20.01, 2.01, 0.002);
            foreach (string command in new[] { "tap stakeoutStart", "wait 1000", "show", "tap stakeoutEndAndSave", "type savePtName L1s", "type savePtCode K",
                "button OK", "show", "tap ic_action_settings", "tap opticalSurveySettingsOk", "key Back" })
            {
                yield return command;
            }
        }

        [Fact]
        public void ALineStationIsStakedOutWithTheTotalStationAndSaved()
        {
            // The line L1 runs north from P1 to P2, its stations from 0 by 20 m; station 20 is staked 2 m to its right.
            PointPoco[] points = SeedStation();
            using (CompositionHost container = Compose())
            {
                JobPoco job = container.GetExport<IJobService>().GetActiveJob();
                container.GetExport<IDataService>().SaveLine(new LinePoco { Name = "L1", StartPosition = points[0], EndPosition = points[1], StartStation = 0, Interval = 20 },
                    job.DataSetList[FeatureSourceType.StakeoutPoint]);
            }
            Prism(points[0], 20.5, 1.8, 0.1);

            string[] lines = RunWithDecimalComma(typeof(LineStakeoutOpticalActivity), StakeOutStation20(points[0]));
            string[] again = Run(typeof(LineStakeoutOpticalActivity), null, "show");

            Assert.Equal(new[] { "20.500 Left 1.800 Cut 0.500 56.7204 0.3452 Right 0.410 Forward 0.350 Down 0.100",
                "20.010 Left 2.010 Cut 0.010 56.7204 -0.0035 Left 0.004 Forward 0.014 Down 0.002" }, Shown(lines, "toCurrentStation", "toLineOffsetText",
                "toLineOffset", "toVerticalLineOffsetText", "toVerticalLineOffset", "haExpected", "haOffset", "leftRightText", "leftRight", "forwardBackwardText",
                "forwardBackward", "downUpText", "downUp"));
            // Within the tolerance it ends without asking, and the next station comes up; the settings open from the action bar.
            Assert.DoesNotContain(lines, l => l.Contains("Leave the stakeout?"));
            Assert.Contains("  station StationEditText \"40.000\"", lines);
            Assert.Contains(lines, l => l.StartsWith("finished: OpticalSurveySettingsActivity Ok"));
            Assert.Contains("  lineName TextView \"L1\"", again);
            using (CompositionHost container = Compose())
            {
                JobPoco job = container.GetExport<IJobService>().GetActiveJob();
                PointPoco staked = container.GetExport<IDataManager>().GetFeatures((id, type, flags) => id == job.DataSetList[FeatureSourceType.ExternalCogoPt])
                    .Select(f => ServiceMethod.PointToPointPoco(f, null, null)).Single();
                Assert.Equal(new object[] { "L1s", "K", 0.01, 0.01, 0.002, "ST", 1.6, 1.5 }, new object[] { staked.Name, staked.Code, Math.Round(staked.OffsetNorth, 6),
                    Math.Round(staked.OffsetEast, 6), Math.Round(staked.OffsetUp, 6), staked.StationName, staked.InstrumentHeight, staked.TargetHeight });
            }
        }

        private IEnumerable<string> OnTwoFaces(PointPoco p1)
        {
            foreach (string command in new[] { "tap action_setting", "pick opticalSurveySettingsFaceOrder 1", "tap opticalSurveySettingsOk", "tap point_define",
                "type definePointName D1", "type definePointNorth " + (p1.North + 1).ToString("R", CultureInfo.InvariantCulture),
                "type definePointEast " + p1.East.ToString("R", CultureInfo.InvariantCulture), "type definePointElevation 500", "tap definePointOk", "wait 1000", "tap start", "wait 1000" })
            {
                yield return command;
            }
            Prism(p1, 0.48, -0.2, 0.1, 2);
            yield return "button OK";
            yield return "wait 1000";
            yield return "show";
            foreach (string command in new[] { "tap end", "button OK", "wait 1000", "show", "key Back" })
            {
                yield return command;
            }
        }

        [Fact]
        public void OnTwoFacesTheFaceTwoReadingIsTurnedToFaceOneAndBothAreMeaned()
        {
            PointPoco[] points = SeedStation();
            Prism(points[0], 0.52, -0.2, 0.1);

            string[] lines = Run(typeof(PointStakeoutOpticalActivity), null, OnTwoFaces(points[0]));

            Assert.Contains("finished: OpticalSurveySettingsActivity Ok {\"FaceOrder\":1,\"StakeoutPerspective\":0}", lines);
            Assert.Contains("dialog: Prompt | Change face, aim at the prism and measure again [OK] [Cancel]", lines);
            // The prism 0.52 m north of P1 on face 1 and 0.48 m on face 2: as if 0.5 m, 0.2 m west, with D1 1 m north of P1.
            // Ending D1, which the job does not hold, brings P1 back, and the job's progress stays at it.
            Assert.Equal(new[] { "D1 Right 0.135 Forward 0.521 Up 0.100", "P1" },
                Shown(lines, "point_name", "left_right_text", "left_right", "forward_backward_text", "forward_backward", "down_up_text", "down_up"));
            using (CompositionHost container = Compose())
            {
                Assert.Equal(0, container.GetExport<IJobService>().GetActiveJob().LastPointStakeoutIndex);
            }
        }
    }
}
