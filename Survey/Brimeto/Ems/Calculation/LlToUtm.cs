using System;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace Brimeto.Ems.Calculation
{
    /// <summary>
    /// Geodetic to Universal Transverse Mercator on the WGS84 ellipsoid, in the zone of the
    /// longitude (ProjNET's projection).
    /// </summary>
    public static class LlToUtm
    {
        /// <summary>
        /// Returns {east, north} in metres for a longitude and latitude in degrees; south of the
        /// equator north counts from 10,000 km.
        /// </summary>
        public static double[] LatLonToUTM(double longitude, double latitude)
        {
            int zone = (int)Math.Floor((longitude + 180) / 6) % 60 + 1;
            return new CoordinateTransformationFactory().CreateFromCoordinateSystems(GeographicCoordinateSystem.WGS84,
                ProjectedCoordinateSystem.WGS84_UTM(zone, latitude >= 0)).MathTransform.Transform(new[] { longitude, latitude });
        }
    }
}
