using System.Collections.Generic;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// Geometry calculations on grid points; distances, azimuths and areas work on the horizontal
    /// plane of the points passed in.
    /// </summary>
    public interface IAtomCogoService:IService
    {
        GeometryPointPoco CalcPoint(GeometryPointPoco startPt, double hDistance, double vDistance, double azimuth);

        /// <summary>
        /// Unlike the azimuth overload, the direction is a turn angle measured from the line
        /// startPt to refPt, so refPt sets the zero direction.
        /// </summary>
        GeometryPointPoco CalcPoint(GeometryPointPoco startPt, GeometryPointPoco refPt, double hDistance, double vDistance, double turnAngle);

        /// <summary>
        /// Intersects two circles given by center and radius; returns false when they have no
        /// common point, and pt2 and pt3 then carry no intersection.
        /// </summary>
        bool CalcPoint(GeometryPointPoco pt0, double radius0, GeometryPointPoco pt1,
            double radius1, out GeometryPointPoco pt2, out GeometryPointPoco pt3);

        /// <summary>
        /// Slope distance between the two points, taking height difference into account, unlike the
        /// horizontal distance methods.
        /// </summary>
        double CalcSlopDistance(GeometryPointPoco startPt, GeometryPointPoco refPt);

        /// <summary>
        /// Fullest overload; the shorter ones below return subsets of the same grid values.
        /// </summary>
        void CalcDistanceAndAzimuth(GeometryPointPoco startPt, GeometryPointPoco refPt, out double gridHorizontalDistance,
        out double gridVerticalDistance, out double gridAzimuth, out double slopDistance, out double slope);

        void CalcDistanceAndAzimuth(GeometryPointPoco startPt, GeometryPointPoco refPt, out double gridHorizontalDistance,
            out double gridVerticalDistance, out double gridAzimuth);

        void CalcDistanceAndAzimuth(GeometryPointPoco startPt, GeometryPointPoco refPt, out double gridHorizontalDistance,
            out double gridAzimuth);

        double CalcHorizontalDistanceByTwoPoints(GeometryPointPoco startPt, GeometryPointPoco refPt);
        /// <summary>
        /// Coordinate overload for callers that hold raw X and Y values instead of point objects.
        /// </summary>
        double CalcHorizontalDistanceByTwoPoints(double xStart, double yStart, double xEnd, double yEnd);

        double CalcAzimuthByTwoPoints(GeometryPointPoco startPt, GeometryPointPoco refPt);

        /// <summary>
        /// The points are taken as the vertices of a closed polygon in list order, so the order of
        /// the list affects the result.
        /// </summary>
        double Calc2DArea(List<GeometryPointPoco> ptList);

        double Calc2DPerimeter(List<GeometryPointPoco> ptList);

        /// <summary>
        /// Offsets the point given as an easting and northing array sideways from a line of the
        /// given azimuth.
        /// </summary>
        double[] CalcLineCustomizedOffset(double[] en, Degree azimuth, double offset);

        /// <summary>
        ///     Given a line's start and end point coordinate and other parameters
        ///     to calculate the point coordinate at a certain station
        ///     current just suit for horizontal line calulate
        /// </summary>
        /// <param name="line">input parameter line start,end point,station</param>
        /// <param name="station">given station at horizontal axis</param>
        /// <returns>the coordinate of the point</returns>
        GeometryPointPoco CalcLineCoordinateByStation(LinePoco line, double station);

        /// <summary>
        /// The east and north of that point.
        /// </summary>
        double[] CalcLineCustomizedStation(LinePoco line, double station);

        /// <summary>
        ///     Given a arc's information and other parameters
        ///     to calculate the point coordinate at a certain distance
        /// </summary>
        /// <param name="arc">input parameter arc information and related points</param>
        /// <param name="distance">given distance at horizontal axis</param>
        /// <returns>the coordinate of the point</returns>
        GeometryPointPoco CalcArcCoordinateByStation(ArcPoco arc, double distance);

        /// <summary>
        /// Converts between a mathematical angle and a geographic angle, so callers must know which
        /// convention an angle is in before passing it.
        /// </summary>
        double TransformCartesianAngleAndGeographicAngle(double angle);

        /// <summary>
        /// Get the length of the arc
        /// </summary>
        /// <param name="arc">the arc shape</param>
        double CalcArcLength(ArcPoco arc);

        /// <summary>
        /// Calculate the Arc(LibForm->GeometryArcPoco using COGO calclate)
        /// </summary>
        /// <param name="direction">the direction of the Arc is in or out</param>
        /// <param name="arcCenterLiesAtChord">the arc center is on the left or right of the chord </param>
        /// <param name="startPoint">the start point of the arc in Grid</param>
        /// <param name="endPoint">the end point of the arc in Grid</param>
        /// <param name="centerPoint">the center point of the arc in Grid</param>
        /// <param name="arcPoint">the arc point of the arc in Grid</param>
        /// <param name="radius">the radius of this Arc</param>
        GeometryArcPoco CalcGeometryArcPoco(ArcType arcType, LineDirection direction,
            ArcCenterLiesAtChord arcCenterLiesAtChord,
            GeometryPointPoco startPoint, GeometryPointPoco endPoint,
            GeometryPointPoco centerPoint, GeometryPointPoco arcPoint, double radius);


        /// <summary>
        /// Uses the arc point to tell which way the arc runs from start to end.
        /// </summary>
        bool IsClockwise(GeometryPointPoco startPoint, GeometryPointPoco endPoint, GeometryPointPoco arcPoint);

        /// <summary>
        /// Point at a distance along a transition curve, matching the line and arc station methods
        /// above.
        /// </summary>
        GeometryPointPoco CalcTransitionCoordinateByStation(TransitionPoco transition, double distance);

        /// <summary>
        /// Direction of the tangent at a length along the transition.
        /// </summary>
        double CalcTransitionTangentAzimuth(TransitionPoco transitionPoco, double length);

        /// <summary>
        /// Perpendicular distance from the point to the line through the given start and end.
        /// </summary>
        double GetShortestDistanceToLine(double xLineStart, double yLineStart, double xLineEnd, double yLineEnd,
            double xPoint, double yPoint);

        /// <summary>
        /// Returns whether segment AB meets segment CD; crossPoint carries the intersection only
        /// when true.
        /// </summary>
        bool LinesIntersect(IHasXYZ A, IHasXYZ B, IHasXYZ C, IHasXYZ D, out IHasXYZ crossPoint);
        /// <summary>
        /// Point on the arc nearest to the given point.
        /// </summary>
        PointPoco GetNearestPointOnArc(ArcPoco arc, PointPoco point);
    }
}
