using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Ems;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Xunit;

namespace Tests.Gnss
{
    /// <summary>
    /// The GNSS manager and the receiver part as the program composes them, over the simulated
    /// receiver whose fixes file each test writes.
    /// </summary>
    public class ReceiverTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gnss-" + Guid.NewGuid().ToString("N"));
        private readonly CompositionHost container;

        public ReceiverTests()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Fixes, new[] { "# lat, lon, h, solution", "47.1, 8.5, 500.25, RTKFixed", "-33.9, 151.2, 20, RTKFloat" });
            Environment.SetEnvironmentVariable("BRASATEC_GNSS_FIXES", Fixes);
            new global::Android.App.Application();
            container = new ContainerConfiguration().WithAssembly(typeof(PlatBase).Assembly)
                .WithExport(folder, "DownloadDirectoryPath").CreateContainer();
        }

        private string Fixes
        {
            get { return Path.Combine(folder, "fixes.txt"); }
        }

        private IGnssInstrumentManager Manager
        {
            get { return container.GetExport<IGnssInstrumentManager>(); }
        }

        public void Dispose()
        {
            Manager.StopDriver();
            container.Dispose();
            Directory.Delete(folder, true);
        }

        private async Task ConnectAsync()
        {
            Assert.Equal(ReturnCode.Ok, await Manager.StartDriver(DriverCategory.Gnss));
            Assert.Equal(ReturnCode.Ok, await Manager.Connect(InstrumentConnectionType.Bluetooth, "R1").WaitAsync(TimeSpan.FromSeconds(10)));
            Assert.Equal(InstrumentStatus.Ready, Manager.InstrumentStatus);
        }

        [Fact]
        public async Task TheLicenceServiceRefusesAnApplicationId()
        {
            Assert.Equal(ReturnCode.ExecutionFailed, await Manager.StartDriver(DriverCategory.AtomDriver));
            Assert.Equal(InstrumentStatus.Unlicensed, Manager.InstrumentStatus);
            Assert.Equal(ReturnCode.ExecutionFailed, await Manager.Connect(InstrumentConnectionType.Bluetooth, "R1"));
        }

        [Fact]
        public async Task EachFixOfTheFileReachesThePositionManagerWithItsGridCoordinates()
        {
            container.GetExport<IGnssPositionProvider>().ReportInterval = 200;
            var readings = new BlockingCollection<IGnssPositionReading>();
            container.GetExport<IPositionManager>().PositionChanged += (s, e) => readings.Add(e.Value);
            await ConnectAsync();

            // UTM zones 32 and 56 south, worked out apart from the program with Krueger's series.
            IGnssPositionReading first, second;
            Assert.True(readings.TryTake(out first, 5000));
            Assert.True(readings.TryTake(out second, 5000));
            Assert.Equal(new[] { 47.1, 8.5, 500.25 }, new[] { Math.Round(first.Latitude, 9), Math.Round(first.Longitude, 9), first.Height });
            Assert.Equal(462058.2287, first.East, 0.002);
            Assert.Equal(5216398.1205, first.North, 0.002);
            Assert.Equal(500.25, first.Elevation);
            Assert.Equal("RTKFixed", first.SolutionType);
            Assert.Equal(333568.9410, second.East, 0.002);
            Assert.Equal(6247473.3369, second.North, 0.002);
            Assert.Equal("RTKFloat", second.SolutionType);
            Assert.Equal("R1", Manager.InstrumentProperties.SerialNumber);
        }

        [Fact]
        public async Task AnRtkSurveyRunsOnlyWithASourceItsLinkCarries()
        {
            await ConnectAsync();
            ReferenceStation station = null;
            Manager.OnReferenceStationUpdate += s => station = s;

            Assert.Equal(ReturnCode.Error_OperationFailed, await Manager.StartRtk("InternalRadio", "Ntrip"));
            Assert.Equal(ReturnCode.Error_Parameter, await Manager.StartRtk("InternalRadio", "NoSuchSource"));
            Assert.Equal(ReturnCode.Ok, await Manager.StartRtk("InternalRadio", "LocalBase", radioChannelId: 2, baseStationIndex: 3,
                basePointLat: 47.5, basePointLon: 8.25, basePointH: 410, basePointName: "BASE"));
            Assert.Equal(GnssSurveyState.Running, Manager.Surveystate);
            Assert.Equal(new object[] { "BASE", 47.5, 8.25, 410.0 }, new object[] { station.Name, Math.Round(station.Latitude, 9), Math.Round(station.Longtitude, 9), station.Height });
            Assert.Equal(2, Manager.GetCurrentRadioChannel().RadioChannelId);
            Assert.Equal(ReturnCode.Error_DuplicateOperation, await Manager.StartRtk("Gprs", "Ntrip"));

            Assert.Equal(ReturnCode.Ok, await Manager.StopRTK());
            Assert.Equal(GnssSurveyState.NotRunning, Manager.Surveystate);
            Assert.Equal(ReturnCode.Error_BadRequest, await Manager.StopRTK());
        }

        [Fact]
        public async Task AStaticSurveyLogsIntoAReceiverFileThatCanBeDownloadedAndDeleted()
        {
            await ConnectAsync();
            var active = new TaskCompletionSource<StaticLogInfo>(TaskCreationOptions.RunContinuationsAsynchronously);
            Manager.OnLogInfoUpdate += info => { if (info.Logstate == "Active") active.TrySetResult(info); };

            Assert.Equal(ReturnCode.Ok, await Manager.StartStaticSurvey(SurveyType.StaticPoint, "P1", "C1", 0, 3600, 1.5, "Vertical"));
            Assert.Equal(ReturnCode.Error_DuplicateOperation, await Manager.StartStaticSurvey(SurveyType.StaticPoint, "P2", "C2", 0, 3600, 1.5, "Vertical"));
            StaticLogInfo info = await active.Task.WaitAsync(TimeSpan.FromSeconds(5));
            Assert.Equal("StaticPoint", info.SurveyType);
            Assert.Equal(ReturnCode.Ok, await Manager.StopStaticSurvey());

            var file = (await Manager.GetReceiverFileInfos()).Single();
            Assert.Equal(info.FileName, file.FileName);
            Assert.Equal(ReturnCode.Ok, await Manager.DownloadReceiverFile(file.FileName, Manager.DownloadDirectory));
            Assert.Contains(",47.100000000,8.500000000,500.2500,RTKFixed", File.ReadAllText(Path.Combine(folder, file.FileName)));
            Assert.Equal(ReturnCode.Ok, await Manager.DeleteFile(file.FileName));
            Assert.Empty(await Manager.GetReceiverFileInfos());
            Assert.Equal(ReturnCode.Failure, await Manager.DeleteFile(file.FileName));
        }

        [Fact]
        public void TheDeviceControlManagerSwitchesBluetoothAndRelaysItsState()
        {
            var devices = container.GetExport<IDeviceControlManager>();
            var states = new List<bool>();
            devices.OnBluetoothStateOn += () => states.Add(true);
            devices.OnBluetoothStateOff += () => states.Add(false);

            Assert.True(devices.EnableBluetooth());
            Assert.True(devices.BluetoothState);
            devices.DisableBluetooth();
            Assert.False(devices.BluetoothState);
            Assert.Equal(new[] { true, false }, states);
        }
    }
}
