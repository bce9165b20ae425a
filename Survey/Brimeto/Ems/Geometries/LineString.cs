/*
 * A line string held as an ordered list of positions. Emptiness, dimension and measuredness come
 * from that list, and equality and hashing walk it position by position in order, so the same
 * points reversed make a different line.
 */
using System.Collections.Generic;
using Brimeto.Ems.Base;

namespace Brimeto.Ems.Geometries
{
    public class LineString : Geometry
    {
        public LineString(List<Coordinate> coordinates)
        {
            // The list is kept, not copied, so later changes to the caller's list change this
            // line.
            Coordinates = coordinates;
        }

        public List<Coordinate> Coordinates { get; private set; }

        public override GeometryType Type
        {
            get { return GeometryType.LineString; }
        }

        public override EnvelopeLL GetBoundingBox()
        {
            return GetBoundingBox(Coordinates);
        }

        public override bool IsEmpty
        {
            get { return Coordinates.Count == 0; }
        }

        public override bool Is3D
        {
            // Only the first position is looked at, and an empty line is neither 3D nor measured.
            get { return !IsEmpty && Coordinates[0].Is3D; }
        }

        public override bool IsMeasured
        {
            get { return !IsEmpty && Coordinates[0].IsMeasured; }
        }

        public override bool Equals(object obj, SpatialEqualityOptions options)
        {
            var line = obj as LineString;
            if (line == null || line.Coordinates.Count != Coordinates.Count)
            {
                return false;
            }
            for (int i = 0; i < Coordinates.Count; i++)
            {
                if (!SpatialObject.Equals(Coordinates[i], line.Coordinates[i], options))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode(SpatialEqualityOptions options)
        {
            int hash = Coordinates.Count;
            foreach (var coordinate in Coordinates)
            {
                // Order counts here as in Equals: for positions h0, h1 the hash is (2*397 ^
                // h0)*397 ^ h1.
                hash = hash * 397 ^ coordinate.GetHashCode(options);
            }
            return hash;
        }
    }
}
