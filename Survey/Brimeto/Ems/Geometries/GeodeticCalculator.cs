/*
 * Computes on the WGS84 ellipsoid, deriving its semi-minor axis and squared eccentricity from the
 * semi-major axis and flattening. The arc methods share two helpers: GaussianRadius picks the
 * sphere at the arc centre's latitude, and SpanRadians gives the share of a full turn the arc
 * covers. The geodesic method iterates Vincenty's series until the angular distance settles, then
 * returns a line from the start to the computed end.
 */
using System;
using Brimeto.Ems.Base;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Units;

namespace Brimeto.Ems.Geometries
{
    /// <summary>
    /// Lengths, areas and geodesics on the WGS84 ellipsoid: an arc on the sphere of the Gaussian
    /// radius at its centre, a geodesic by Vincenty's direct formula.
    /// </summary>
    public class GeodeticCalculator
    {
        private const double SemiMajorAxis = 6378137.0;
        private const double Flattening = 1 / 298.257223563;
        private const double SemiMinorAxis = SemiMajorAxis * (1 - Flattening);
        /// <summary>
        /// First eccentricity squared, e² = f(2 − f), used by GaussianRadius.
        /// </summary>
        private const double EccentricitySquared = Flattening * (2 - Flattening);

        public SquareMeter CalculateArea(Arc arc)
        {
            double radius = GaussianRadius(arc.Center.Latitude);
            // A spherical cap of angular radius r/R has area 2πR²(1 − cos(r/R)); multiplying by
            // the span in radians instead of 2π keeps the arc's share of it.
            return new SquareMeter(SpanRadians(arc) * radius * radius * (1 - Math.Cos(arc.Radius / radius)));
        }

        public Meter CalculateLength(Arc arc)
        {
            double radius = GaussianRadius(arc.Center.Latitude);
            // R·sin(r/R) is the radius of the small circle at distance r on the sphere; times the
            // span in radians it gives the arc length.
            return new Meter(SpanRadians(arc) * radius * Math.Sin(arc.Radius / radius));
        }

        /// <summary>
        /// The geodesic that leaves start at the given azimuth (degrees from north, clockwise) and
        /// runs the given distance in metres; its end is a latitude/longitude coordinate.
        /// </summary>
        public OrthodromicLine CalculateOrthodromicLine(Coordinate start, double azimuth, double distance)
        {
            double alpha1 = Degree.ToRadian(azimuth);
            double sinAlpha1 = Math.Sin(alpha1), cosAlpha1 = Math.Cos(alpha1);
            // Tangent of the reduced latitude U1, from which cos U1 and sin U1 follow without
            // another trigonometric call.
            double tanU1 = (1 - Flattening) * Math.Tan(Degree.ToRadian(start.Latitude));
            double cosU1 = 1 / Math.Sqrt(1 + tanU1 * tanU1), sinU1 = tanU1 * cosU1;
            // Angular distance on the auxiliary sphere from the equator to the start, along the
            // azimuth.
            double sigma1 = Math.Atan2(tanU1, cosAlpha1);
            double sinAlpha = cosU1 * sinAlpha1;
            double cosSqAlpha = 1 - sinAlpha * sinAlpha;
            // u² = cos²α (a² − b²)/b², which sets the series coefficients A and B below.
            double uSq = cosSqAlpha * (SemiMajorAxis * SemiMajorAxis - SemiMinorAxis * SemiMinorAxis) / (SemiMinorAxis * SemiMinorAxis);
            double a = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
            double b = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));
            // Starts from the spherical estimate s/(bA), which the loop then corrects.
            double sigma = distance / (SemiMinorAxis * a), previous, cos2SigmaM;
            // Each pass recomputes the midpoint term and the correction Δσ from the last σ; the
            // loop stops once σ changes by no more than 1e-12 radians.
            do
            {
                cos2SigmaM = Math.Cos(2 * sigma1 + sigma);
                double deltaSigma = b * Math.Sin(sigma) * (cos2SigmaM + b / 4 * (Math.Cos(sigma) * (-1 + 2 * cos2SigmaM * cos2SigmaM)
                    - b / 6 * cos2SigmaM * (-3 + 4 * Math.Pow(Math.Sin(sigma), 2)) * (-3 + 4 * cos2SigmaM * cos2SigmaM)));
                previous = sigma;
                sigma = distance / (SemiMinorAxis * a) + deltaSigma;
            } while (Math.Abs(sigma - previous) > 1e-12);

            double sinSigma = Math.Sin(sigma), cosSigma = Math.Cos(sigma);
            double x = sinU1 * sinSigma - cosU1 * cosSigma * cosAlpha1;
            double latitude = Math.Atan2(sinU1 * cosSigma + cosU1 * sinSigma * cosAlpha1,
                (1 - Flattening) * Math.Sqrt(sinAlpha * sinAlpha + x * x));
            double lambda = Math.Atan2(sinSigma * sinAlpha1, cosU1 * cosSigma - sinU1 * sinSigma * cosAlpha1);
            double c = Flattening / 16 * cosSqAlpha * (4 + Flattening * (4 - 3 * cosSqAlpha));
            // Longitude difference on the ellipsoid: the auxiliary-sphere difference λ, corrected
            // by the term C.
            double l = lambda - (1 - c) * Flattening * sinAlpha
                * (sigma + c * sinSigma * (cos2SigmaM + c * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));

            // The longitude is not wrapped: starting at 179° with a difference of 2° gives 181°.
            double lat2 = Radian.ToDegree(latitude), lon2 = start.Longitude + Radian.ToDegree(l);
            return new OrthodromicLine(start, new Coordinate(lat2, lon2, CoordinateType.LLH));
        }

        private static double SpanRadians(Arc arc)
        {
            // The end angle minus the start angle, brought into [0, 360): start 350°, end 10°
            // gives 20°, and equal angles give 0.
            return Degree.ToRadian(Cross.Mathematic.MathTool.ModPositive(arc.EndAngle - arc.StartAngle, 360));
        }

        private static double GaussianRadius(double latitude)
        {
            // w2 = 1 − e² sin²φ; the Gaussian radius √(MN) then reduces to a√(1 − e²)/w2.
            double w2 = 1 - EccentricitySquared * Math.Pow(Math.Sin(Degree.ToRadian(latitude)), 2);
            return SemiMajorAxis * Math.Sqrt(1 - EccentricitySquared) / w2;
        }
    }
}
