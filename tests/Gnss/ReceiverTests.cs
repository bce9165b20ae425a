/*
 * Tests the GNSS instrument manager, receiver service and device-control manager composed from the
 * PlatBase assembly, with the download and data directory contracts both pointing at one per-test
 * temp folder. Each instance writes a two-fix file, points the GNSS fixes environment variable at
 * it and constructs an Android Application before composing. Tests that need a live instrument
 * call ConnectAsync first, which starts the GNSS driver and connects to "R1" over Bluetooth.
 * Dispose stops the driver, disposes the container and deletes the folder. Sharing the AndroidHost
 * collection keeps these tests from running in parallel with the other classes in it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Ems;
using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Xunit;

namespace Tests.Gnss
{
    /// <summary>
    /// The GNSS manager and the receiver part as the program composes them, over the simulated
    /// receiver whose fixes file each test writes.
    /// </summary>
    [Collection("AndroidHost")]
    public class ReceiverTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens; xUnit builds one instance per test,
        /// so each test gets its own folder and fixes file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gnss-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Composed once per test instance; Manager and the other parts are resolved from it on
        /// demand, not cached in fields.
        /// </summary>
        private readonly CompositionHost container;

        public ReceiverTests()
        {
            Directory.CreateDirectory(folder);
            // The leading '#' line names the columns; the two fixes lie in different hemispheres,
            // so the position test covers a northern and a southern UTM zone.
            File.WriteAllLines(Fixes, new[] { "# lat, lon, h, solution", "47.1, 8.5, 500.25, RTKFixed", "-33.9, 151.2, 20, RTKFloat" });
            // Set before anything is composed or started, so the driver that ConnectAsync starts
            // can find the fixes path in the managed environment.
            Environment.SetEnvironmentVariable("BRASATEC_GNSS_FIXES", Fixes);
            // Constructed before composition and not kept; only the construction itself is needed
            // here.
            new global::Android.App.Application();
            // Download and data directories name the same folder, so a file downloaded from the
            // receiver lands beside fixes.txt, where the static survey test reads it.
            container = new ContainerConfiguration().WithAssembly(typeof(PlatBase).Assembly)
                .WithExport(folder, "DownloadDirectoryPath").WithExport(folder, "DataDirectoryPath").CreateContainer();
        }

        private string Fixes
        {
            get { return Path.Combine(folder, "fixes.txt"); }
        }

        /// <summary>
        /// Resolved through GetExport on every access; the tests and Dispose all go through this
        /// property.
        /// </summary>
        private IGnssInstrumentManager Manager
        {
            get { return container.GetExport<IGnssInstrumentManager>(); }
        }

        public void Dispose()
        {
            // Called even for tests that never started a driver, such as the rover configuration
            // and Bluetooth tests, and before the container is disposed.
            Manager.StopDriver();
            container.Dispose();
            // The recursive delete also removes fixes.txt and any log file downloaded into the
            // folder.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Each step is asserted, so a failing driver start shows here rather than as a missing
        /// reading later.
        /// </summary>
        private async Task ConnectAsync()
        {
            Assert.Equal(ReturnCode.Ok, await Manager.StartDriver(DriverCategory.Gnss));
            // WaitAsync caps Connect at ten seconds; on timeout it throws TimeoutException and
            // fails the test.
            Assert.Equal(ReturnCode.Ok, await Manager.Connect(InstrumentConnectionType.Bluetooth, "R1").WaitAsync(TimeSpan.FromSeconds(10)));
            Assert.Equal(InstrumentStatus.Ready, Manager.InstrumentStatus);
        }

        [Fact]
        public async Task TheLicenceServiceRefusesAnApplicationId()
        {
            // The AtomDriver category is refused with ExecutionFailed and leaves the status
            // Unlicensed.
            Assert.Equal(ReturnCode.ExecutionFailed, await Manager.StartDriver(DriverCategory.AtomDriver));
            Assert.Equal(InstrumentStatus.Unlicensed, Manager.InstrumentStatus);
            // After a refused start, Connect fails as well instead of connecting.
            Assert.Equal(ReturnCode.ExecutionFailed, await Manager.Connect(InstrumentConnectionType.Bluetooth, "R1"));
        }

        [Fact]
        public async Task EachFixOfTheFileReachesThePositionManagerWithItsGridCoordinates()
        {
            // Set before ConnectAsync so the provider reports at this interval from the first
            // reading, letting two readings arrive inside the 5000 ms waits.
            container.GetExport<IGnssPositionProvider>().ReportInterval = 200;
            // The handler may run on another thread; BlockingCollection hands its readings to the
            // test thread, and TryTake returns false after 5000 ms with nothing taken.
            var readings = new BlockingCollection<IGnssPositionReading>();
            // Subscribed before connecting so the first fix is not missed.
            container.GetExport<IPositionManager>().PositionChanged += (s, e) => readings.Add(e.Value);
            await ConnectAsync();

            // UTM zones 32 and 56 south, worked out apart from the program with Krueger's series.
            IGnssPositionReading first, second;
            Assert.True(readings.TryTake(out first, 5000));
            Assert.True(readings.TryTake(out second, 5000));
            // Latitude and longitude are rounded to nine decimals to absorb floating error, while
            // the height 500.25 is exactly representable and compared as is.
            Assert.Equal(new[] { 47.1, 8.5, 500.25 }, new[] { Math.Round(first.Latitude, 9), Math.Round(first.Longitude, 9), first.Height });
            // With a double third argument xUnit compares within that tolerance, so East must lie
            // within 2 mm of 462058.2287.
            Assert.Equal(462058.2287, first.East, 0.002);
            Assert.Equal(5216398.1205, first.North, 0.002);
            // Elevation is the fix's height, 500.25, unchanged.
            Assert.Equal(500.25, first.Elevation);
            Assert.Equal("RTKFixed", first.SolutionType);
            Assert.Equal(333568.9410, second.East, 0.002);
            Assert.Equal(6247473.3369, second.North, 0.002);
            Assert.Equal("RTKFloat", second.SolutionType);
            // The serial number is the address passed to Connect.
            Assert.Equal("R1", Manager.InstrumentProperties.SerialNumber);
        }

        [Fact]
        public void RoverConfigurationsAreListedAddedAndDeleted()
        {
            // No ConnectAsync here: rover configurations are kept without a connected instrument.
            var receiver = container.GetExport<IReceiverService>();
            // The list starts empty because the data folder is new for each test.
            Assert.Empty(receiver.ListRoverConfig());
            Assert.True(receiver.AddRoverConfig(new RtkRtxPoco { Name = "Net A", LinkParameterType = LinkParameterType.Gprs, CorrectionDataSourceType = CorrectionDataSourceType.Ntrip, RtkNetwork = new RtkNetwork { Ip = "caster.local", Port = 2101 } }));
            Assert.True(receiver.AddRoverConfig(new RtkRtxPoco { Name = "Radio B", LinkParameterType = LinkParameterType.InternalRadio, CorrectionDataSourceType = CorrectionDataSourceType.LocalBase }));
            // A second "Net A" is refused even with every other field unset, so the name is the
            // key.
            Assert.False(receiver.AddRoverConfig(new RtkRtxPoco { Name = "Net A" }));

            // Sorted before comparing, so the assertion does not depend on the listing order.
            Assert.Equal(new[] { "Net A", "Radio B" }, receiver.ListRoverConfig().Select(c => c.Name).OrderBy(n => n));
            // Lookup by name returns the stored network with its port 2101 intact.
            Assert.Equal(2101, receiver.GetRoverConfig(new NamePoco { Name = "Net A" }).RtkNetwork.Port);
            Assert.True(receiver.DeleteRoverConfig(new NamePoco { Name = "Net A" }));
            Assert.Equal(new[] { "Radio B" }, receiver.ListRoverConfig().Select(c => c.Name));
            // After deletion the lookup gives null rather than throwing.
            Assert.Null(receiver.GetRoverConfig(new NamePoco { Name = "Net A" }));
        }

        [Fact]
        public async Task AConfigurationStartsTheSurveyOnlyWithASourceItsLinkCarries()
        {
            var receiver = container.GetExport<IReceiverService>();
            await ConnectAsync();
            ReferenceStation station = null;
            // Keeps the last reference-station status the service raises; it is read after the
            // successful start.
            receiver.OnReferenceStationStatusChanged += s => station = s;
            // Both configurations share this radio; its channel 2 is what GetCurrentRadioChannel
            // reports after the start.
            var radio = new RtkRadio { InternalRadio = new InternalRadio { RadioChannel = new RadioChannel { RadioChannelId = 2 }, BroadcastFormat = "CMR" } };
            var network = new RtkRtxPoco { Name = "Net", LinkParameterType = LinkParameterType.InternalRadio, CorrectionDataSourceType = CorrectionDataSourceType.Ntrip, RtkRadio = radio, RtkNetwork = new RtkNetwork() };
            var localBase = new RtkRtxPoco
            {
                Name = "Base", LinkParameterType = LinkParameterType.InternalRadio, CorrectionDataSourceType = CorrectionDataSourceType.LocalBase, RtkRadio = radio,
                baseConfig = new BaseConfig { BaseIndex = 3, BaseSiteName = "BASE", Latitude = 47.5, Longitude = 8.25, Height = 410, AntennaRealHeight = 1.5, Antenna = new BaseAntenna { AntennaHeight = 1.4 } }
            };

            // An Ntrip source over an InternalRadio link is refused with Error_OperationFailed.
            Assert.Equal(ReturnCode.Error_OperationFailed, await receiver.StartRtkRtx(network, InstrumentSeries.R));
            // The refused start leaves no default rover configuration behind.
            Assert.Null(receiver.GetRoverConfigDefault());
            // A LocalBase source over InternalRadio is accepted and the survey runs.
            Assert.Equal(ReturnCode.Ok, await receiver.StartRtkRtx(localBase, InstrumentSeries.R));
            Assert.Equal(GnssSurveyState.Running, receiver.SurveyState);
            // The station carries AntennaRealHeight 1.5 as its antenna height, not
            // Antenna.AntennaHeight 1.4.
            Assert.Equal(new object[] { "BASE", 47.5, 8.25, 410.0, 1.5 }, new object[] { station.Name, Math.Round(station.Latitude, 9), Math.Round(station.Longtitude, 9), station.Height, station.AntennaHeight });
            Assert.Equal(2, receiver.GetCurrentRadioChannel().RadioChannelId);
            // The base configuration just started becomes the default base configuration.
            Assert.Equal(47.5, receiver.GetBaseConfigDefault().baseConfig.Latitude);
            // Starting again while the survey runs gives Error_DuplicateOperation.
            Assert.Equal(ReturnCode.Error_DuplicateOperation, await receiver.StartRtkRtx(localBase, InstrumentSeries.R));

            Assert.True(await receiver.StopRTK());
            Assert.Equal(GnssSurveyState.NotRunning, receiver.SurveyState);
        }

        [Fact]
        public void ABroadcastDatumIsKeptAsAFileAndOnlyAChangeOfItIsOffered()
        {
            var receiver = container.GetExport<IReceiverService>();
            var offers = new List<int>();
            // Accepts every offer by calling write(true), so each offered datum is written to a
            // file.
            receiver.OnDatumRtcmUpdate += (editType, name, show, write) => { offers.Add(editType); write(true); };

            // Three broadcasts yield only two offers, editType 2 and then 1: an identical repeat
            // is not offered again.
            receiver.TestBroadcastRtcm(1);
            receiver.TestBroadcastRtcm(1);
            receiver.TestBroadcastRtcm(2);
            Assert.Equal(new[] { 2, 1 }, offers);
            // The accepted datum is read back from the CRS manager's geodata folder.
            string file = File.ReadAllText(Path.Combine(container.GetExport<ICrsManager>().GeodataDirPath, "WGS84_CGCS2000_0.rtd"));
            Assert.Contains("\"DX\":0.01,", file);
        }

        [Fact]
        public async Task AStaticSurveyLogsIntoAReceiverFileThatCanBeDownloadedAndDeleted()
        {
            await ConnectAsync();
            // RunContinuationsAsynchronously keeps the awaiting test from running inline on the
            // thread that raises OnLogInfoUpdate; TrySetResult ignores later Active updates.
            var active = new TaskCompletionSource<StaticLogInfo>(TaskCreationOptions.RunContinuationsAsynchronously);
            Manager.OnLogInfoUpdate += info => { if (info.Logstate == "Active") active.TrySetResult(info); };

            Assert.Equal(ReturnCode.Ok, await Manager.StartStaticSurvey(SurveyType.StaticPoint, "P1", "C1", 0, 3600, 1.5, "Vertical"));
            // A second start while logging gives Error_DuplicateOperation.
            Assert.Equal(ReturnCode.Error_DuplicateOperation, await Manager.StartStaticSurvey(SurveyType.StaticPoint, "P2", "C2", 0, 3600, 1.5, "Vertical"));
            StaticLogInfo info = await active.Task.WaitAsync(TimeSpan.FromSeconds(5));
            Assert.Equal("StaticPoint", info.SurveyType);
            Assert.Equal(ReturnCode.Ok, await Manager.StopStaticSurvey());

            // Single asserts that exactly one receiver file exists: the log just recorded.
            var file = (await Manager.GetReceiverFileInfos()).Single();
            Assert.Equal(info.FileName, file.FileName);
            Assert.Equal(ReturnCode.Ok, await Manager.DownloadReceiverFile(file.FileName, Manager.DownloadDirectory));
            // The log holds the first fix with nine decimals for latitude and longitude and four
            // for height, so 500.25 is written as 500.2500.
            Assert.Contains(",47.100000000,8.500000000,500.2500,RTKFixed", File.ReadAllText(Path.Combine(folder, file.FileName)));
            Assert.Equal(ReturnCode.Ok, await Manager.DeleteFile(file.FileName));
            Assert.Empty(await Manager.GetReceiverFileInfos());
            // Deleting a name that is already gone returns Failure.
            Assert.Equal(ReturnCode.Failure, await Manager.DeleteFile(file.FileName));
        }

        [Fact]
        public void TheDeviceControlManagerSwitchesBluetoothAndRelaysItsState()
        {
            var devices = container.GetExport<IDeviceControlManager>();
            var states = new List<bool>();
            // The handlers record each state change in the order it is raised.
            devices.OnBluetoothStateOn += () => states.Add(true);
            devices.OnBluetoothStateOff += () => states.Add(false);

            Assert.True(devices.EnableBluetooth());
            Assert.True(devices.BluetoothState);
            devices.DisableBluetooth();
            Assert.False(devices.BluetoothState);
            // Enable then Disable raise exactly one On and one Off event, in that order.
            Assert.Equal(new[] { true, false }, states);
        }
    }
}
