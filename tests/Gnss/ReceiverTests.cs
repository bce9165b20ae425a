using System;
using System.Composition.Hosting;
using System.IO;
using System.Threading.Tasks;
using Brimeto.Ems;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Definition;
using Xunit;

namespace Tests.Gnss
{
    /// <summary>
    /// The receiver part as the program composes it, over the simulated receiver whose fixes
    /// file each test writes.
    /// </summary>
    public class ReceiverTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gnss-" + Guid.NewGuid().ToString("N"));
        private readonly CompositionHost container;

        public ReceiverTests()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("BRASATEC_GNSS_FIXES", Path.Combine(folder, "fixes.txt"));
            new global::Android.App.Application();
            container = new ContainerConfiguration().WithAssembly(typeof(PlatBase).Assembly).CreateContainer();
        }

        public void Dispose()
        {
            container.Dispose();
            Directory.Delete(folder, true);
        }

        private IGnssInstrumentController Controller
        {
            get { return container.GetExport<IGnssInstrumentControllerFactory>().GetOrCreate(PositionInstrumentType.ExternalProGnss, ""); }
        }

        [Fact]
        public async Task TheLicenceServiceRefusesAnApplicationId()
        {
            Assert.Equal(ReturnCode.ExecutionFailed, await Controller.StartDriver(DriverCategory.AtomDriver));
            Assert.Equal(InstrumentStatus.Unlicensed, Controller.InstrumentStatus);
            Assert.Equal(ReturnCode.ExecutionFailed, await Controller.Connect("R1", InstrumentConnectionType.Bluetooth));
        }

        [Fact]
        public async Task EachFixOfTheFileReachesTheProviderAsAReading()
        {
            File.WriteAllLines(Path.Combine(folder, "fixes.txt"), new[] { "# lat, lon, h, solution", "47.1, 8.5, 500.25, RTKFixed", "-33.9, 151.2, 20, RTKFloat" });
            var provider = container.GetExport<IGnssPositionProvider>();
            provider.ReportInterval = 200;
            var readings = new System.Collections.Concurrent.BlockingCollection<IGnssPositionReading>();
            provider.OnPositionChanged += readings.Add;

            Assert.Equal(ReturnCode.Ok, await Controller.StartDriver(DriverCategory.Gnss));
            Assert.Equal(ReturnCode.Ok, await Controller.Connect("R1", InstrumentConnectionType.Bluetooth).WaitAsync(TimeSpan.FromSeconds(10)));
            Assert.Equal(InstrumentStatus.Ready, Controller.InstrumentStatus);

            IGnssPositionReading first, second;
            Assert.True(readings.TryTake(out first, 5000));
            Assert.True(readings.TryTake(out second, 5000));
            Assert.Equal(new[] { 47.1, 8.5, 500.25 }, new[] { Math.Round(first.Latitude, 9), Math.Round(first.Longitude, 9), first.Height });
            Assert.Equal("RTKFixed", first.SolutionType);
            Assert.Equal(new[] { -33.9, 151.2 }, new[] { Math.Round(second.Latitude, 9), Math.Round(second.Longitude, 9) });
            Assert.Equal("RTKFloat", second.SolutionType);
            Assert.Equal(PositionProviderStatus.DataReceived, provider.Status);
            Assert.Equal("R1", Controller.InstrumentProperties.SerialNumber);
        }
    }
}
