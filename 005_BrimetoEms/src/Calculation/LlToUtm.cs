using System;

namespace Brimeto.Ems.Calculation
{
    /// <summary>
    /// Geodetic to Universal Transverse Mercator on the WGS84 ellipsoid, in the zone of the
    /// longitude (series to the sixth order, millimetre-close within a zone).
    /// </summary>
    public static class LlToUtm
    {
        private const double A = 6378137.0;
        private const double F = 1 / 298.257223563;
        private const double K0 = 0.9996;

        /// <summary>
        /// Returns {east, north} in metres for a longitude and latitude in degrees; south of the
        /// equator north counts from 10,000 km.
        /// </summary>
        public static double[] LatLonToUTM(double longitude, double latitude)
        {
            double e2 = F * (2 - F);
            double ep2 = e2 / (1 - e2);
            int zone = (int)Math.Floor((longitude + 180) / 6) % 60 + 1;
            double phi = latitude * Math.PI / 180;
            double dLambda = (longitude - (zone * 6 - 183)) * Math.PI / 180;

            double n = A / Math.Sqrt(1 - e2 * Math.Sin(phi) * Math.Sin(phi));
            double t = Math.Tan(phi) * Math.Tan(phi);
            double c = ep2 * Math.Cos(phi) * Math.Cos(phi);
            double a = Math.Cos(phi) * dLambda;
            double m = A * ((1 - e2 / 4 - 3 * e2 * e2 / 64 - 5 * e2 * e2 * e2 / 256) * phi
                - (3 * e2 / 8 + 3 * e2 * e2 / 32 + 45 * e2 * e2 * e2 / 1024) * Math.Sin(2 * phi)
                + (15 * e2 * e2 / 256 + 45 * e2 * e2 * e2 / 1024) * Math.Sin(4 * phi)
                - 35 * e2 * e2 * e2 / 3072 * Math.Sin(6 * phi));

            double east = K0 * n * (a + (1 - t + c) * Math.Pow(a, 3) / 6
                + (5 - 18 * t + t * t + 72 * c - 58 * ep2) * Math.Pow(a, 5) / 120) + 500000;
            double north = K0 * (m + n * Math.Tan(phi) * (a * a / 2 + (5 - t + 9 * c + 4 * c * c) * Math.Pow(a, 4) / 24
                + (61 - 58 * t + t * t + 600 * c - 330 * ep2) * Math.Pow(a, 6) / 720));
            return new[] { east, latitude < 0 ? north + 10000000 : north };
        }
    }
}
