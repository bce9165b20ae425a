/*
 * Converts the screens' grid points to the cogo library's XYZ points and back, calls CogoManager,
 * and unwraps its Meter and Degree results into doubles. The distance and azimuth overloads all
 * funnel into the five-output CalcDistanceAndAzimuth. So the short overloads, CalcSlopDistance and
 * CalcAzimuthByTwoPoints each run the full computation and drop what they don't return. The line
 * helpers are built on CalcPoint, so they share its azimuth convention. The class keeps no state
 * of its own.
 */
using System;
using System.Collections.Generic;
using System.Composition;

using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Cogo;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Units;

using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Services
{
    /// <summary>
    /// Grid geometry for the screens over the cogo maths. The members no file calls, which would
    /// need maths of their own (circles, arcs, areas, crossings), are not supported.
    /// </summary>
    [Export(typeof(IAtomCogoService)), Shared]
    public class AtomCogoService : ServiceBase, IAtomCogoService
    {
        /// <summary>
        /// Passes only East, North and Elevation, as X, Y and Z; ToPoint reads them back in the
        /// same mapping, and the two must stay matched.
        /// </summary>
        private static IHasXYZ ToXYZ(GeometryPointPoco point)
        {
            return CogoManager.CreateXYZ(point.East, point.North, point.Elevation);
        }

        /// <summary>
        /// Builds a new GeometryPointPoco holding only the three coordinates, so fields a derived
        /// PointPoco would carry are not set.
        /// </summary>
        private static GeometryPointPoco ToPoint(IHasXYZ xyz)
        {
            return new GeometryPointPoco { East = xyz.X, North = xyz.Y, Elevation = xyz.Z };
        }

        public GeometryPointPoco CalcPoint(GeometryPointPoco startPt, double hDistance, double vDistance, double azimuth)
        {
            // The azimuth is wrapped in degrees and both distances in metres for the cogo call;
            // the start point is only read through ToXYZ.
            return ToPoint(CogoManager.CalcPoint(ToXYZ(startPt), new Degree(azimuth), new Meter(hDistance), new Meter(vDistance)));
        }

        public GeometryPointPoco CalcPoint(GeometryPointPoco startPt, GeometryPointPoco refPt, double hDistance, double vDistance, double turnAngle)
        {
            // The azimuth is the start-to-reference azimuth plus the turn angle, added as plain
            // doubles with no wrap here: 350 plus 20 passes 370 on to the cogo call.
            return CalcPoint(startPt, hDistance, vDistance, CalcAzimuthByTwoPoints(startPt, refPt) + turnAngle);
        }

        public bool CalcPoint(GeometryPointPoco pt0, double radius0, GeometryPointPoco pt1, double radius1, out GeometryPointPoco pt2, out GeometryPointPoco pt3)
        {
            throw new NotSupportedException();
        }

        public double CalcSlopDistance(GeometryPointPoco startPt, GeometryPointPoco refPt)
        {
            // The other four outputs are computed and then dropped.
            double hd, vd, azimuth, slopDistance, slope;
            CalcDistanceAndAzimuth(startPt, refPt, out hd, out vd, out azimuth, out slopDistance, out slope);
            return slopDistance;
        }

        /// <summary>
        /// The slope is the zenith angle, in degrees.
        /// </summary>
        public void CalcDistanceAndAzimuth(GeometryPointPoco startPt, GeometryPointPoco refPt, out double gridHorizontalDistance,
            out double gridVerticalDistance, out double gridAzimuth, out double slopDistance, out double slope)
        {
            // CogoManager returns its outputs in the order horizontal, slope, azimuth, vertical,
            // zenith, unlike this method's parameters, so each is assigned by name below.
            Meter hd, sd, vd;
            Degree azimuth;
            CogoManager.CalcDistanceAndAzimuth(ToXYZ(startPt), ToXYZ(refPt), out hd, out sd, out azimuth, out vd, out slope);
            gridHorizontalDistance = hd.Value;
            gridVerticalDistance = vd.Value;
            gridAzimuth = azimuth.Value;
            slopDistance = sd.Value;
        }

        public void CalcDistanceAndAzimuth(GeometryPointPoco startPt, GeometryPointPoco refPt, out double gridHorizontalDistance,
            out double gridVerticalDistance, out double gridAzimuth)
        {
            double slopDistance, slope;
            CalcDistanceAndAzimuth(startPt, refPt, out gridHorizontalDistance, out gridVerticalDistance, out gridAzimuth, out slopDistance, out slope);
        }

        public void CalcDistanceAndAzimuth(GeometryPointPoco startPt, GeometryPointPoco refPt, out double gridHorizontalDistance, out double gridAzimuth)
        {
            double gridVerticalDistance;
            CalcDistanceAndAzimuth(startPt, refPt, out gridHorizontalDistance, out gridVerticalDistance, out gridAzimuth);
        }

        public double CalcHorizontalDistanceByTwoPoints(GeometryPointPoco startPt, GeometryPointPoco refPt)
        {
            return CogoManager.CalcHorizontalDistanceByTwoPoints(ToXYZ(startPt), ToXYZ(refPt));
        }

        public double CalcHorizontalDistanceByTwoPoints(double xStart, double yStart, double xEnd, double yEnd)
        {
            // Both points are built at height zero, so any elevation is ignored; x fills the X
            // slot, which ToXYZ uses for East.
            return CogoManager.CalcHorizontalDistanceByTwoPoints(CogoManager.CreateXYZ(xStart, yStart, 0), CogoManager.CreateXYZ(xEnd, yEnd, 0));
        }

        public double CalcAzimuthByTwoPoints(GeometryPointPoco startPt, GeometryPointPoco refPt)
        {
            double hd, azimuth;
            // The two-output overload still runs the full five-output computation underneath.
            CalcDistanceAndAzimuth(startPt, refPt, out hd, out azimuth);
            return azimuth;
        }

        public double Calc2DArea(List<GeometryPointPoco> ptList)
        {
            throw new NotSupportedException();
        }

        public double Calc2DPerimeter(List<GeometryPointPoco> ptList)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The offset is square to the azimuth, positive to the right.
        /// </summary>
        public double[] CalcLineCustomizedOffset(double[] en, Degree azimuth, double offset)
        {
            // Turning the azimuth by 90 degrees gives the square direction: with azimuth 0 and
            // offset 2, the point lies 2 m from en along azimuth 90, at height 0. en[0] goes to X
            // and en[1] to Y, and the result comes back in that same order.
            var point = CogoManager.CalcPoint(CogoManager.CreateXYZ(en[0], en[1], 0), new Degree(azimuth.Value + 90), new Meter(offset), new Meter(0));
            return new[] { point.X, point.Y };
        }

        /// <summary>
        /// The station is the distance from the start position along the line's azimuth.
        /// </summary>
        public GeometryPointPoco CalcLineCoordinateByStation(LinePoco line, double station)
        {
            // Zero vertical distance is passed, and StartPosition must not be null, since ToXYZ
            // reads its coordinates.
            return CalcPoint(line.StartPosition, station, 0, line.Azimuth.Value);
        }

        public double[] CalcLineCustomizedStation(LinePoco line, double station)
        {
            var point = CalcLineCoordinateByStation(line, station);
            // Returns East then North, the same order that CalcLineCustomizedOffset takes its en
            // input in.
            return new[] { point.East, point.North };
        }

        public GeometryPointPoco CalcArcCoordinateByStation(ArcPoco arc, double distance)
        {
            throw new NotSupportedException();
        }

        public double TransformCartesianAngleAndGeographicAngle(double angle)
        {
            return CogoManager.TransformCartesianAngleAndGeographicAngle(angle);
        }

        public double CalcArcLength(ArcPoco arc)
        {
            throw new NotSupportedException();
        }

        public GeometryArcPoco CalcGeometryArcPoco(ArcType arcType, LineDirection direction, ArcCenterLiesAtChord arcCenterLiesAtChord,
            GeometryPointPoco startPoint, GeometryPointPoco endPoint, GeometryPointPoco centerPoint, GeometryPointPoco arcPoint, double radius)
        {
            throw new NotSupportedException();
        }

        public bool IsClockwise(GeometryPointPoco startPoint, GeometryPointPoco endPoint, GeometryPointPoco arcPoint)
        {
            throw new NotSupportedException();
        }

        public GeometryPointPoco CalcTransitionCoordinateByStation(TransitionPoco transition, double distance)
        {
            var coordinate = CogoManager.CalcTransitionCoordinateByLength(ServiceMethod.TransitionPocoToTransition(transition, true, null), distance);
            // The result is read with X as North and Y as East, the reverse of ToPoint's mapping.
            // Elevation is not set here.
            return new GeometryPointPoco { North = coordinate.X, East = coordinate.Y };
        }

        public double CalcTransitionTangentAzimuth(TransitionPoco transitionPoco, double length)
        {
            throw new NotSupportedException();
        }

        public double GetShortestDistanceToLine(double xLineStart, double yLineStart, double xLineEnd, double yLineEnd, double xPoint, double yPoint)
        {
            throw new NotSupportedException();
        }

        public bool LinesIntersect(IHasXYZ A, IHasXYZ B, IHasXYZ C, IHasXYZ D, out IHasXYZ crossPoint)
        {
            throw new NotSupportedException();
        }

        public PointPoco GetNearestPointOnArc(ArcPoco arc, PointPoco point)
        {
            throw new NotSupportedException();
        }
    }
}
