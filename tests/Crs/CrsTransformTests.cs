using System;
using Brimeto.Ems.CoreX;
using Brimeto.Ems.Lsi;
using Xunit;

namespace Tests.Crs
{
    public class CrsTransformTests
    {
        internal static ICrs TransverseMercator(double a, double b, double lat0, double cm, double k0, double fe, double fn,
            HorizontalAdjustment horizontal = null)
        {
            var datum = new Datum { Name = "Local", Type = DatumTransformationTypes.WGS84, Ellipsoid = new Ellipsoid { Name = "Local", SemiMajorAxis = a, SemiMinorAxis = b } };
            var projection = new Projection { Type = ProjectionTypes.TransverseMercator, Parameters = new object[] { lat0, cm, k0, fe, fn } };
            return new Brimeto.Ems.CoreX.Crs("Local", datum, null, null, projection, horizontal, null);
        }

        // Snyder, Map Projections: A Working Manual, the worked UTM example: Clarke 1866,
        // 40 deg 30' N, 73 deg 30' W in zone 18 gives x = 127106.5 m from the central meridian,
        // y = 4484124.4 m, k = 0.9997989.
        private static readonly ICrs Utm18Clarke = TransverseMercator(6378206.4, 6356583.8, 0, -75, 0.9996, 500000, 0);

        [Fact]
        public void PublishedGridValuesAndBack()
        {
            double n, e, h, lat, lon, hgt;
            Assert.True(Utm18Clarke.Transform(CoordinateTypes.LocalLLH, 40.5, -73.5, 0, CoordinateTypes.OrientatedNEH, out n, out e, out h));
            Assert.Equal(4484124.4, n, 0.05);
            Assert.Equal(500000 + 127106.5, e, 0.05);
            Assert.True(Utm18Clarke.Transform(CoordinateTypes.OrientatedNEH, n, e, h, CoordinateTypes.LocalLLH, out lat, out lon, out hgt));
            Assert.Equal(40.5, lat, 1e-9);
            Assert.Equal(-73.5, lon, 1e-9);

            // Ordnance Survey's worked example of the National Grid (Airy 1830, true origin 49 N 2 W):
            // 52 deg 39' 27.2531" N, 1 deg 43' 4.5177" E gives E 651409.903, N 313177.270.
            var nationalGrid = TransverseMercator(6377563.396, 6356256.909, 49, -2, 0.9996012717, 400000, -100000);
            Assert.True(nationalGrid.Transform(CoordinateTypes.LocalLLH, 52 + 39 / 60.0 + 27.2531 / 3600, 1 + 43 / 60.0 + 4.5177 / 3600, 0,
                CoordinateTypes.OrientatedNEH, out n, out e, out h));
            Assert.Equal(313177.270, n, 0.001);
            Assert.Equal(651409.903, e, 0.001);

            // Through the earth-centred coordinates and back, height kept.
            double x, y, z;
            Assert.True(Utm18Clarke.Transform(CoordinateTypes.LocalLLH, 40.5, -73.5, 250, CoordinateTypes.LocalXYZ, out x, out y, out z));
            Assert.True(Utm18Clarke.Transform(CoordinateTypes.LocalXYZ, x, y, z, CoordinateTypes.LocalLLH, out lat, out lon, out hgt));
            Assert.Equal(40.5, lat, 1e-10);
            Assert.Equal(250, hgt, 1e-4);
        }

        [Fact]
        public void CombinedFactorIsPointScaleTimesElevationFactor()
        {
            double k, combined;
            Assert.True(Utm18Clarke.CombinedFactor(CoordinateTypes.LocalLLH, 40.5, -73.5, 0, out k));
            Assert.Equal(0.9997989, k, 1e-7);

            // R / (R + h), R the Gaussian mean radius sqrt(M N) at the latitude.
            double a = 6378206.4, ee = 1 - 6356583.8 * 6356583.8 / (a * a), s = Math.Sin(40.5 * Math.PI / 180), w = 1 - ee * s * s;
            double r = Math.Sqrt(a * (1 - ee) / Math.Pow(w, 1.5) * a / Math.Sqrt(w));
            Assert.True(Utm18Clarke.CombinedFactor(CoordinateTypes.LocalLLH, 40.5, -73.5, 1500, out combined));
            Assert.Equal(k * r / (r + 1500), combined, 1e-9);

            // A plane adjustment's scale multiplies in.
            var adjusted = TransverseMercator(6378206.4, 6356583.8, 0, -75, 0.9996, 500000, 0,
                new HorizontalAdjustment { Type = HorizontalAdjustmentTypes.Plane, Scale = 1.0002 });
            Assert.True(adjusted.CombinedFactor(CoordinateTypes.LocalLLH, 40.5, -73.5, 0, out combined));
            Assert.Equal(k * 1.0002, combined, 1e-9);

            // No projection, no grid: neither a factor nor grid coordinates.
            var geographic = new Brimeto.Ems.CoreX.Crs("Geographic", new Datum { Name = "WGS", Ellipsoid = Brimeto.Ems.CoreX.Crs.Wgs84Ellipsoid }, null, null, null, null, null);
            double n, e, h;
            Assert.False(geographic.CombinedFactor(CoordinateTypes.LocalLLH, 40.5, -73.5, 0, out combined));
            Assert.False(geographic.Transform(CoordinateTypes.ReferenceGlobalLLH, 40.5, -73.5, 0, CoordinateTypes.OrientatedNEE, out n, out e, out h));
        }

        [Fact]
        public void PlaneAndVerticalAdjustmentsOfTheGrid()
        {
            double n0, e0, h0, n, e, z, lat, lon, hgt;
            Utm18Clarke.Transform(CoordinateTypes.LocalLLH, 40.5, -73.5, 100, CoordinateTypes.OrientatedNEE, out n0, out e0, out h0);
            // Rotated 90 degrees clockwise about the point itself and moved 10 m north: a point 100 m
            // north of it comes out 100 m east, 10 m north; elevations rise 0.5 m plus 1 cm per metre east.
            var horizontal = new HorizontalAdjustment { Type = HorizontalAdjustmentTypes.Plane, OriginNorth = n0, OriginEast = e0, TranslationNorth = 10, Rotation = Math.PI / 2 };
            var vertical = new VerticalAdjustment { Constant = 0.5, SlopeEast = 0.01, OriginEast = e0 + 10 };
            var datum = new Datum { Name = "Local", Ellipsoid = new Ellipsoid { Name = "Clarke 1866", SemiMajorAxis = 6378206.4, SemiMinorAxis = 6356583.8 } };
            var site = new Brimeto.Ems.CoreX.Crs("Site", datum, null, null, ((Brimeto.Ems.CoreX.Crs)Utm18Clarke).Projection, horizontal, vertical);
            Assert.NotSame(HorizontalAdjustment.None, site.HorizAdjustment);
            Assert.Same(HorizontalAdjustment.None, Utm18Clarke.HorizAdjustment);

            Utm18Clarke.Transform(CoordinateTypes.OrientatedNEE, n0 + 100, e0, 100, CoordinateTypes.LocalLLH, out lat, out lon, out hgt);
            Assert.True(site.Transform(CoordinateTypes.LocalLLH, lat, lon, hgt, CoordinateTypes.Grid, out n, out e, out z));
            Assert.Equal(n0 + 10, n, 1e-6);
            Assert.Equal(e0 + 100, e, 1e-6);
            Assert.Equal(100 + 0.5 + 0.9, z, 1e-6);
            Assert.True(site.Transform(CoordinateTypes.Grid, n, e, z, CoordinateTypes.LocalLLH, out n, out e, out z));
            Assert.Equal(lat, n, 1e-10);
            Assert.Equal(100, z, 1e-6);
        }
    }
}
