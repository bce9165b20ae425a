using System;

using Brimeto.Ems.Base;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Cross.Mathematic;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Units;

namespace Brimeto.Ems.Cogo
{
    /// <summary>
    /// Coordinate geometry in the grid: X east, Y north, Z elevation; azimuths in degrees
    /// clockwise from north.
    /// </summary>
    public static class CogoManager
    {
        private class XYZ : IHasXYZ
        {
            public double X { get; set; }
            public double Y { get; set; }
            public double Z { get; set; }
        }

        public static IHasXYZ CreateXYZ(double e, double n, double h)
        {
            return new XYZ { X = e, Y = n, Z = h };
        }

        public static double CalcHorizontalDistanceByTwoPoints(IHasXYZ from, IHasXYZ to)
        {
            return Math.Sqrt((to.X - from.X) * (to.X - from.X) + (to.Y - from.Y) * (to.Y - from.Y));
        }

        /// <summary>
        /// From one point to another: the horizontal and slope distances, the azimuth, the height
        /// difference and the zenith angle in degrees.
        /// </summary>
        public static void CalcDistanceAndAzimuth(IHasXYZ from, IHasXYZ to, out Meter horizontalDistance, out Meter slopeDistance,
            out Degree azimuth, out Meter heightDifference, out double zenith)
        {
            double hd = CalcHorizontalDistanceByTwoPoints(from, to);
            double dh = to.Z - from.Z;
            horizontalDistance = new Meter(hd);
            slopeDistance = new Meter(Math.Sqrt(hd * hd + dh * dh));
            azimuth = new Degree(MathTool.ModPositive(Radian.ToDegree(Math.Atan2(to.X - from.X, to.Y - from.Y)), 360));
            heightDifference = new Meter(dh);
            zenith = Radian.ToDegree(Math.Atan2(hd, dh));
        }

        /// <summary>
        /// The point at a horizontal distance on an azimuth, and a height difference, from another.
        /// </summary>
        public static IHasXYZ CalcPoint(IHasXYZ from, Degree azimuth, Meter horizontalDistance, Meter heightDifference)
        {
            double a = Degree.ToRadian(azimuth.Value);
            return CreateXYZ(from.X + horizontalDistance.Value * Math.Sin(a), from.Y + horizontalDistance.Value * Math.Cos(a), from.Z + heightDifference.Value);
        }

        /// <summary>
        /// Angles of the geometry (counter-clockwise from east) and azimuths (clockwise from
        /// north) turn into each other the same way: 90 less the angle.
        /// </summary>
        public static double TransformCartesianAngleAndGeographicAngle(double angle)
        {
            return MathTool.ModPositive(90 - angle, 360);
        }

        /// <summary>
        /// The point at a length along a transition, X north and Y east: the heading is integrated
        /// along the linear curvature (Simpson's rule).
        /// </summary>
        public static Coordinate CalcTransitionCoordinateByLength(Transition transition, double length)
        {
            double k0 = transition.StartRadius == 0 ? 0 : 1 / transition.StartRadius;
            double k1 = transition.EndRadius == 0 ? 0 : 1 / transition.EndRadius;
            double sign = (int)transition.Direction;
            double a0 = Degree.ToRadian(transition.Azimuth);
            const int steps = 64;
            double h = length / steps, n = 0, e = 0;
            for (int i = 0; i <= steps; i++)
            {
                double s = i * h;
                double heading = a0 + sign * (k0 * s + (k1 - k0) * s * s / (2 * transition.Length));
                double w = i == 0 || i == steps ? 1 : (i % 2 == 1 ? 4 : 2);
                n += w * Math.Cos(heading);
                e += w * Math.Sin(heading);
            }
            return new Coordinate(transition.Start.X + n * h / 3, transition.Start.Y + e * h / 3, CoordinateType.NEE);
        }
    }
}
