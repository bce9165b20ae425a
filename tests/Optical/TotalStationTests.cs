/*
 * Tests the optical instrument manager and the total-station service composed from the PlatBase
 * assembly, plus, in the camera test, a driver loaded directly through a DriverManager. Each test
 * writes scene.txt with the station and prism lines followed by its own settings, and sets its
 * path with libc's setenv so native code reading the process environment sees it. ConnectAsync
 * writes the scene, starts the driver and connects to "TS1". Measurements, search, tilt and camera
 * results are then checked against values worked out from the scene's geometry. Dispose stops the
 * driver, disposes the container and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverManagement;
using Brimeto.Brasatec.DriverProxy.TotalStation.Android.Bridge;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Ems;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Lsl;
using Communicator.Bluetooth;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Xunit;
using MeasurementType = Brimeto.Ems.Definition.MeasurementType;

namespace Tests.Optical
{
    /// <summary>
    /// The total station as the program composes it (the optical manager and the total-station
    /// service over MEF), with its driver
    /// and the native stand-in, over the scene file that each test writes. The station is at
    /// (1000, 2000, 100) and the prism 30 m east, 40 m north and 1.5 m above it: 50 m away
    /// horizontally, at the azimuth atan2(30, 40).
    /// </summary>
    public class TotalStationTests : IDisposable
    {
        /// <summary>
        /// atan2(30, 40) in radians, about 36.87° from north toward east.
        /// </summary>
        private const double Azimuth = 0.643501108793284;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ts-" + Guid.NewGuid().ToString("N"));
        private readonly CompositionHost container;

        public TotalStationTests()
        {
            Directory.CreateDirectory(folder);
            new global::Android.App.Application();
            // Unlike the GNSS tests, no directory paths are exported here.
            container = new ContainerConfiguration().WithAssembly(typeof(PlatBase).Assembly).CreateContainer();
        }

        /// <summary>
        /// The native library reads the process environment, which Environment.SetEnvironmentVariable
        /// does not change on Linux.
        /// </summary>
        [DllImport("libc")]
        internal static extern int setenv(string name, string value, int overwrite);

        private OpticalInstrumentManager Manager
        {
            // Cast to the concrete class; if the export were another type, the
            // InvalidCastException would fail the test.
            get { return (OpticalInstrumentManager)container.GetExport<IOpticalInstrumentManager>(); }
        }

        public void Dispose()
        {
            // Also called in the camera test, whose sensor is connected outside the manager.
            Manager.StopDriver();
            container.Dispose();
            Directory.Delete(folder, true);
        }

        private void WriteScene(params string[] settings)
        {
            // The station and prism lines always come first and each setting follows on its own
            // line; the prism is offset by 30, 40 and 1.5 from the station.
            File.WriteAllLines(Path.Combine(folder, "scene.txt"), new[] { "station 1000 2000 100", "prism 1030 2040 101.5" }.Concat(settings));
            // Overwrite 1 replaces a path left by an earlier test; the return value is not
            // checked.
            setenv("BRASATEC_TS_SCENE", Path.Combine(folder, "scene.txt"), 1);
        }

        private async Task ConnectAsync(params string[] settings)
        {
            WriteScene(settings);
            Assert.Equal(ReturnCode.Ok, await Manager.StartDriver(DriverCategory.Gnss));
            Assert.Equal(ReturnCode.Ok, await Manager.Connect(InstrumentConnectionType.Bluetooth, "TS1"));
            Assert.Equal(InstrumentStatus.Ready, Manager.InstrumentStatus);
        }

        private Task<IOpticalPositionReading> MeasureAsync()
        {
            return Manager.MeasureAsync(new OpticalMeasureParam { MeasurementType = MeasurementType.Hz_VA_Distance });
        }

        [Fact]
        public async Task AMeasurementGivesTheAnglesAndDistanceToThePrism()
        {
            // The orientation setting of 1 shifts the horizontal angle by one radian.
            await ConnectAsync("orientation 1");

            // Goes through the service, whose PointPoco reports angles in degrees, while the
            // manager's readings further down are in radians.
            PointPoco point = await container.GetExport<ITotalStationService>().MeasureAsync(new OpticalMeasureParam { MeasurementType = MeasurementType.Store });

            // (1 + 0.6435) rad × 180 / π is about 94.17°.
            Assert.Equal((1 + Azimuth) * 180 / Math.PI, point.HA, 9);
            // The vertical angle is zenith-based: 90° − atan(1.5 / 50) is about 90 − 1.72 =
            // 88.28°.
            Assert.Equal(90 - Math.Atan(1.5 / 50) * 180 / Math.PI, point.VA, 9);
            // √(2500 + 2.25) is about 50.0225 m.
            Assert.Equal(Math.Sqrt(50 * 50 + 1.5 * 1.5), point.SD, 9);
        }

        [Fact]
        public async Task APrismOutOfRangeFailsTheMeasurementWithTheDriversError()
        {
            // A range of 40 is below the slope distance of about 50.02 m, so the driver rejects
            // the measurement.
            await ConnectAsync("range 40");

            var error = await Assert.ThrowsAsync<InvalidMeasurementException>(() => MeasureAsync());

            Assert.True(error.IsWrongTargetDistance);
            Assert.False(error.IsTiltOutOfRange);
        }

        [Fact]
        public async Task ASearchAroundThePrismTurnsTheTelescopeOntoIt()
        {
            // The aim setting leaves the telescope off the prism, so the first measurement throws.
            await ConnectAsync("aim 0.5 1.5");
            await Assert.ThrowsAsync<InvalidMeasurementException>(() => MeasureAsync());
            var field = (ISearchParameterRelativeAngles)Manager.CreateSearchParameter(SearchParameterType.RelativeAngles);

            field.HorizontalAngle = -1;
            // A horizontal angle of −1 makes the search fail with Error_OperationFailed; 0.1
            // succeeds.
            Assert.Equal(ReturnCode.Error_OperationFailed, await Manager.SearchAsync(field));
            field.HorizontalAngle = 0.1;
            Assert.Equal(ReturnCode.Ok, await Manager.SearchAsync(field));

            // Without an orientation setting, the horizontal angle after the search equals the
            // azimuth in radians, to nine places.
            Assert.Equal(Azimuth, (await MeasureAsync()).HorizontalAngle, 9);
            // The search state is back to Stopped once SearchAsync has returned.
            Assert.Equal(SearchState.Stopped, Manager.SearchState);
        }

        [Fact]
        public async Task TheTiltIsReadAndStreamedAndTheTargetIsTheScenesPrism()
        {
            await ConnectAsync("tilt 0.0001 -0.0002", "target 19");
            var streamed = new List<object>();
            // Subscribed before streaming starts, so the first streamed value is captured.
            Manager.OnTileChanged += streamed.Add;

            var tilt = (LevelTilt)await Manager.GetTiltAsync();
            Assert.Equal(ReturnCode.Ok, await Manager.StartStreamingTiltAsync());

            // Tilts of 0.0001 and −0.0002 read as TiltState.Blue, with trunnion and sighting as
            // written in the scene.
            Assert.Equal(new object[] { TiltState.Blue, 0.0001, -0.0002 }, new object[] { tilt.TiltState, tilt.Trunnion, tilt.Sighting });
            // Assert.Single requires exactly one streamed value by this point, carrying the
            // scene's trunnion tilt.
            Assert.Equal(0.0001, ((LevelTilt)Assert.Single(streamed)).Trunnion);
            Assert.Equal(TargetType.Brimeto_360x, ((ITarget)Manager.GetTarget()).TargetType);
        }

        [Fact]
        public void TheCameraCapturesTheScenesImage()
        {
            byte[] jpeg = Convert.FromHexString("FFD8FFDB004300" + string.Concat(Enumerable.Repeat("01", 64))
                + "FFC0000B080008001001011100" + "FFC40014000100000000000000000000000000000000" + "FFC40014100100000000000000000000000000000000"
                + "FFDA0008010100003F00" + "0F" + "FFD9");
            // The scene's camera line names this file, and the captured stream must match its
            // bytes exactly.
            File.WriteAllBytes(Path.Combine(folder, "view.jpg"), jpeg);
            WriteScene("camera view.jpg");
            // Built directly instead of through the container, so this test drives the sensor
            // without the manager.
            var driverManager = new DriverManager(IsvDetails.Developer, null);
            ISensor sensor = null;
            // NewDriver is raised during RegisterDriverAssembly, so sensor is set by the time
            // Connect is called.
            driverManager.NewDriver += (s, e) => sensor = e.Driver.CreateSensor();
            driverManager.RegisterDriverAssembly(typeof(ProxyTotalStationDriver).Assembly);
            sensor.Connect(new List<IConnectionParameter> { new BluetoothCommunicator("TS1") });

            ICamera camera = sensor.GetInterface<IBrasatecVision>().GetCamera(CameraInformation.WIDE_ANGLE);
            var capture = (IImageCapture)((ICameraFeatureImage)camera.GetFeature(CameraFeatureType.Image)).CaptureImage();

            var image = new MemoryStream();
            // Copied into memory so the whole stream can be compared byte for byte.
            capture.Stream.CopyTo(image);
            Assert.Equal(jpeg, image.ToArray());
            // The capture reports a width of 16, a height of 8 and the Jpeg format.
            Assert.Equal(new object[] { 16, 8, ImageFormatType.Jpeg }, new object[] { capture.Width, capture.Height, capture.Format });
            Assert.Equal(16, ((IImagePropertyIntrinsicImage)capture.GetProperty(ImagePropertyType.IntrinsicImage)).ImageWidth);
            // The timestamp is in UTC and falls within the last minute.
            Assert.InRange(capture.TimeStamp, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
            // Disconnected here, because Dispose only stops the manager's driver and not this
            // sensor.
            sensor.Disconnect(DisconnectMode.Forced);
        }
    }
}
