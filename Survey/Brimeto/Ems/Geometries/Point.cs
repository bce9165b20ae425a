/*
 * A point geometry around one position, where a null position makes it empty, neither 3D nor
 * measured, and hashed as 0.
 */
using Brimeto.Ems.Base;

namespace Brimeto.Ems.Geometries
{
    public class Point : Geometry
    {
        public Point(Coordinate coordinate)
        {
            Coordinate = coordinate;
        }

        public Coordinate Coordinate { get; private set; }

        public override GeometryType Type
        {
            get { return GeometryType.Point; }
        }

        public override EnvelopeLL GetBoundingBox()
        {
            // The single position goes through the shared bounding-box helper as a one-item array.
            return GetBoundingBox(new[] { Coordinate });
        }

        public override bool IsEmpty
        {
            get { return Coordinate == null; }
        }

        public override bool Is3D
        {
            get { return Coordinate != null && Coordinate.Is3D; }
        }

        public override bool IsMeasured
        {
            get { return Coordinate != null && Coordinate.IsMeasured; }
        }

        public override bool Equals(object obj, SpatialEqualityOptions options)
        {
            var point = obj as Point;
            // Any non-point is unequal, even a line at the same spot; the positions are then
            // compared under the given options.
            return point != null && SpatialObject.Equals(Coordinate, point.Coordinate, options);
        }

        public override int GetHashCode(SpatialEqualityOptions options)
        {
            return Coordinate != null ? Coordinate.GetHashCode(options) : 0;
        }
    }
}
