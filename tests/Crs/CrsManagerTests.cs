/*
 * Tests the CRS manager: the seeded UTM system and its zone names, transforms on a northern and a
 * southern zone with a round trip, and the default id 0. It then builds a custom CRS from a Clarke
 * 1866 datum with Molodensky shifts, a transverse Mercator projection and a plane adjustment. That
 * CRS is saved, listed, copied by id, by bytes and by JXL, and deleted.
 */
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Tests.Data;
using Xunit;

namespace Tests.Crs
{
    public class CrsManagerTests
    {
        /// <summary>
        /// Each test composes its own store and drops the folder it is given.
        /// </summary>
        private static ICrsManager Compose()
        {
            return Store.Compose(out _).GetExport<ICrsManager>();
        }

        [Fact]
        public void SeededUtmZoneFromItsNames()
        {
            var manager = Compose();
            Assert.Contains("UTM", manager.GetSystemNames());
            // 120 zone names, among them "31 North" and "31 South" used below, but not "61 North".
            Assert.Equal(120, manager.GetZoneNamesOfSystem("UTM").Count);

            // On the central meridian the northing is k0 times the meridian arc: 0.9996 x 4984944.378 m
            // to 45 degrees on WGS84; south zones add 10000 km of false northing.
            double n, e, h, lat, lon, hgt;
            ICrs north = manager.GetCrsById(manager.GetCrsIdByName("UTM", "31 North"));
            Assert.Equal("31 North", north.Name);
            // Zone 31's central meridian is 3 degrees east, so the easting is the false easting of
            // 500000; the height passes through unchanged.
            Assert.True(north.Transform(CoordinateTypes.ReferenceGlobalLLH, 45, 3, 100, CoordinateTypes.OrientatedNEE, out n, out e, out h));
            Assert.Equal(4982950.400, n, 0.001);
            Assert.Equal(500000, e, 0.001);
            Assert.Equal(100, h, 1e-6);
            // A point 1 km north and 1 km east of it goes to geodetic and back to the grid within
            // 1e-6 m.
            double n0 = n + 1000, e0 = e + 1000;
            Assert.True(north.Transform(CoordinateTypes.OrientatedNEE, n0, e0, h, CoordinateTypes.ReferenceGlobalLLH, out lat, out lon, out hgt));
            Assert.True(north.Transform(CoordinateTypes.ReferenceGlobalLLH, lat, lon, hgt, CoordinateTypes.OrientatedNEE, out n, out e, out h));
            Assert.Equal(n0, n, 1e-6);
            Assert.Equal(e0, e, 1e-6);
            // The mirror point at 45 degrees south gives 10000000 minus the northern value.
            Assert.True(manager.GetCrsByName("UTM", "31 South").Transform(CoordinateTypes.ReferenceGlobalLLH, -45, 3, 0, CoordinateTypes.OrientatedNEE, out n, out e, out h));
            Assert.Equal(10000000 - 4982950.400, n, 0.001);

            // The default (id 0) is WGS84 with no projection; unknown names give the default id.
            ICrs wgs84 = manager.GetCrsById(0);
            // The default holds the very HorizontalAdjustment.None instance, not a copy of it.
            Assert.Same(HorizontalAdjustment.None, wgs84.HorizAdjustment);
            // With no projection, a grid transform reports failure.
            Assert.False(wgs84.Transform(CoordinateTypes.ReferenceGlobalLLH, 45, 3, 0, CoordinateTypes.OrientatedNEE, out n, out e, out h));
            // An unknown zone gives id 0, the default, by id, but null by name.
            Assert.Equal(0, manager.GetCrsIdByName("UTM", "61 North"));
            Assert.Null(manager.GetCrsByName("UTM", "61 North"));
            // A seeded zone cannot be deleted as a customised one.
            Assert.Equal(ReturnCode.Error_NotSupportedOperation, manager.DeleteCustomizedCrs(north.Id));
        }

        [Fact]
        public void CustomCrsSavedListedLoadedFromBytesAndDeleted()
        {
            var manager = Compose();
            // Semi-axes in metres, the same as in the published UTM example.
            var clarke = new Ellipsoid { Name = "Clarke 1866", SemiMajorAxis = 6378206.4, SemiMinorAxis = 6356583.8 };
            // Shifts of -8, 160 and 176 m on the axes X, Y, Z.
            var datum = new Datum { Name = "NAD27", Type = DatumTransformationTypes.Molodensky, Ellipsoid = clarke, TranslationX = -8, TranslationY = 160, TranslationZ = 176 };
            var projection = new Projection { Type = ProjectionTypes.TransverseMercator, Parameters = new object[] { 0.0, -75.0, 0.9996, 500000.0, 0.0 } };
            var site = new HorizontalAdjustment { Type = HorizontalAdjustmentTypes.Plane, Rotation = 0.01, TranslationNorth = 5 };
            ICrs crs = manager.CreateCustomizedCrs("Site", datum, null, null, projection, site, null);
            double n, e, h;
            // The datum's shifts take it to WGS84, so WGS84 coordinates less the shifts are local.
            Assert.True(crs.Transform(CoordinateTypes.ReferenceGlobalXYZ, 1300000, -4700000, 4100000, CoordinateTypes.LocalXYZ, out n, out e, out h));
            Assert.Equal(1300008, n, 1e-6);
            Assert.Equal(-4700160, e, 1e-6);
            Assert.Equal(4099824, h, 1e-6);
            // This grid result is the reference that each copy below must reproduce.
            Assert.True(crs.Transform(CoordinateTypes.ReferenceGlobalLLH, 40.5, -73.5, 30, CoordinateTypes.OrientatedNEE, out n, out e, out h));

            // A first save returns Ok_Created, and the name then shows under CustomizedSystem with
            // the same id.
            Assert.Equal(ReturnCode.Ok_Created, manager.SaveCustomizedCrs(crs));
            Assert.Contains("Site", manager.GetZoneNamesOfSystem(manager.CustomizedSystem));
            Assert.Equal(crs.Id, manager.GetCrsIdByName(manager.CustomizedSystem, "Site"));
            // The bytes come from the saved copy fetched by name, while the JXL is written from
            // the in-memory CRS.
            byte[] bytes = manager.GetBytesFromCrs(manager.GetCrsByName(manager.CustomizedSystem, "Site"));
            string jxl = manager.GetJxlFromCrs(CoordinateSystemType.CS, crs, false);
            // All three copies keep the rotation of 0.01 and stay editable, and each matches the
            // reference grid within 1e-6.
            foreach (ICrs copy in new[] { manager.GetCrsById(crs.Id), manager.GetCrsFromBytes(bytes), manager.GetCrsFromJxl(jxl) })
            {
                double n2, e2, h2;
                Assert.True(copy.CanShowOrEdit);
                Assert.Equal(0.01, copy.HorizAdjustment.Rotation.Value);
                Assert.True(copy.Transform(CoordinateTypes.ReferenceGlobalLLH, 40.5, -73.5, 30, CoordinateTypes.OrientatedNEE, out n2, out e2, out h2));
                Assert.Equal(n, n2, 1e-6);
                Assert.Equal(e, e2, 1e-6);
                Assert.Equal(h, h2, 1e-6);
            }
            // Bytes that cannot be read give null rather than an exception.
            Assert.Null(manager.GetCrsFromBytes(new byte[] { 1, 2, 3 }));

            Assert.Equal(ReturnCode.Ok_Accepted, manager.DeleteCustomizedCrs(crs.Id));
            Assert.DoesNotContain("Site", manager.GetZoneNamesOfSystem(manager.CustomizedSystem));
            // A second delete of the same id finds nothing.
            Assert.Equal(ReturnCode.Error_NotFound, manager.DeleteCustomizedCrs(crs.Id));
        }
    }
}
