/*
 * Tests the coordinate-system service as the screens use it. It looks up a system by its names and
 * transforms a point with it. It also checks the default's missing grid and factor, creates and
 * lists a customised system and deletes it, and sets a password that is kept in the configuration
 * store.
 */
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Services.Pcl;
using Services.Pcl.Interface;
using Tests.Data;
using Xunit;

namespace Tests.Crs
{
    public class CoordSysServiceTests
    {
        [Fact]
        public void ScreensCoordinateSystemsAndPassword()
        {
            var container = Store.Compose(out _);
            var service = container.GetExport<ICoordSysService>();

            // The job's system by its names; with none, the default WGS84 has no grid.
            double[] grid = service.Transform(service.GetCoordSys("UTM", "31 North"), new double[] { 45, 3, 0 },
                CoordinateTypes.ReferenceGlobalLLH, CoordinateTypes.OrientatedNEE);
            // 0.9996 x 4984944.378 m, the projected meridian arc to 45 degrees on the zone's
            // central meridian.
            Assert.Equal(4982950.400, grid[0], 0.001);
            // The default has no projection, so the grid transform returns null rather than
            // numbers.
            Assert.Null(service.Transform(service.DefaultCrs, new double[] { 45, 3, 0 }, CoordinateTypes.ReferenceGlobalLLH, CoordinateTypes.OrientatedNEE));
            Assert.True(double.IsNaN(service.GetCombinedFactor(service.DefaultCrs, CoordinateTypes.ReferenceGlobalLLH, 45, 3, 0)));

            Assert.NotNull(service.CreateCoordSys("Site", service.Wgs84Datum, null, null, null, null, null));
            // Without the flag, the list leaves out the customised system even though one exists;
            // with true, it is appended.
            Assert.Equal(new[] { "UTM" }, service.ListCoordSys());
            Assert.Equal(new[] { "UTM", service.CustomizedSystem }, service.ListCoordSys(true));
            Assert.Single(service.GetAllCustomizedSystem());
            // Deleting by name returns Ok_Accepted and empties the customised list again.
            Assert.Equal(ReturnCode.Ok_Accepted, service.DeleteCoordSysByName("Site"));
            Assert.Empty(service.GetAllCustomizedSystem());

            Assert.Equal("", service.GetPassword());
            // Setting twice succeeds each time, and the second value replaces the first.
            Assert.True(service.SetPassword("first"));
            Assert.True(service.SetPassword("second"));
            Assert.Equal("second", service.GetPassword());
            string stored;
            // The password is read back raw from the configuration store under its tag, matching
            // what GetPassword returns.
            container.GetExport<IConfigureManager>().TryGetValue(ConfigTags.CoordinateSystemEncryption, out stored);
            Assert.Equal("second", stored);
        }
    }
}
