using System;
using System.Collections.Generic;
using Brimeto.Ems.Base;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Io.Wkt;
using Xunit;

namespace Tests.Data
{
    using Geometry = Brimeto.Ems.Geometries.Geometry;

    public class GeometryTests
    {
        [Fact]
        public void WktRoundTripOfEachGeometry()
        {
            var grid = new CoordinateZ(3400000.125, 500000.5, 12.75, CoordinateType.NEE, 30.7, 121.2, 20.1);
            Assert.Equal("NEE;POINT Z (3400000.125 500000.5 12.75 30.7 121.2 20.1)", new Point(grid).ToWktString());

            var ring = new List<Coordinate>
            {
                new Coordinate(10, 20, CoordinateType.NEE), new Coordinate(10, 30, CoordinateType.NEE),
                new Coordinate(15, 30, CoordinateType.NEE), new Coordinate(10, 20, CoordinateType.NEE),
            };
            var geometries = new Geometry[]
            {
                new Point(new Coordinate(30.5, 120.25, CoordinateType.LLH)),
                new Point(grid),
                new LineString(new List<Coordinate> { grid, new CoordinateZ(3400010, 500001, double.NaN, CoordinateType.NEE) }),
                new Polygon(new LineString(ring)),
                new Circle(new CoordinateZM(1, 2, 3, 4, CoordinateType.XYZ, 30, 120, 5), 2.5),
                new Arc(30.1, 120.2, CoordinateType.LLH, 150, 10, 100),
            };
            Assert.Equal("LLH;POINT (30.5 120.25)", geometries[0].ToWktString());
            foreach (var geometry in geometries)
            {
                var back = Wkt.DeSerialize(geometry.ToWktString());
                Assert.True(geometry.Equals(back, SpatialEqualityOptions.Exact), geometry.ToWktString());
            }
            Assert.Throws<FormatException>(() => Wkt.DeSerialize("LLH;POINT (1)"));
        }

        [Fact]
        public void ArcLengthAndAreaOnTheEllipsoid()
        {
            // A quarter arc of 100 km around a point on the equator. There the sphere that fits the
            // ellipsoid has the radius sqrt(M N) = sqrt(a (1 - e^2) a) = b = 6356752.314 m, and a
            // circle of geodesic radius r on it is 2 pi b sin(r / b) long and encloses
            // 2 pi b^2 (1 - cos(r / b)): a quarter of each is 157073.154 m and 7853819664.0 m^2
            // (the plane would give 157079.633 m and 7853981634.0 m^2).
            var arc = new Arc(0, 0, CoordinateType.LLH, 100000, 0, 90);
            Assert.Equal(157073.154, arc.Length.Value, 3);
            Assert.Equal(7853819664.0, arc.Area.Value, 0);
        }

        [Fact]
        public void ArcPointsLieOnGeodesicsFromItsCentre()
        {
            // Along the equator a geodesic of a x 1 degree in radians (111319.491 m) ends at 1 degree
            // of longitude; due north, the meridian arc to 1 degree of latitude is 110574.389 m
            // (the integral of M from 0 to 1 degree).
            var arc = new Arc(0, 0, CoordinateType.LLH, 6378137.0 * Math.PI / 180, 0, 90);
            var line = arc.ToLineString();
            Assert.Equal(37, line.Coordinates.Count);
            Assert.Equal(0, line.Coordinates[0].Latitude, 9);
            Assert.Equal(1, line.Coordinates[0].Longitude, 9);
            var north = GeoContext.Current.GeodeticCalculator.CalculateOrthodromicLine(new Coordinate(0, 0, CoordinateType.LLH), 0, 110574.38856);
            Assert.Equal(1, north.Coordinate2.Latitude, 8);
            Assert.Equal(0, north.Coordinate2.Longitude, 9);
        }
    }
}
