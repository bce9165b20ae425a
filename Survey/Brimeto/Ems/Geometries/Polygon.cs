/*
 * A polygon made only of its outer ring: emptiness, dimensions, bounding box, equality and hash
 * are all taken from the shell line string, so it has no place for holes.
 */
using Brimeto.Ems.Base;
using Brimeto.Ems.Base.Interfaces;

namespace Brimeto.Ems.Geometries
{
    /// <summary>
    /// A polygon given by its outer ring, a closed line string.
    /// </summary>
    public class Polygon : Geometry, ISurface
    {
        public Polygon(LineString shell)
        {
            Shell = shell;
        }

        public LineString Shell { get; private set; }

        public override GeometryType Type
        {
            get { return GeometryType.Polygon; }
        }

        public override EnvelopeLL GetBoundingBox()
        {
            return Shell.GetBoundingBox();
        }

        public override bool IsEmpty
        {
            get { return Shell.IsEmpty; }
        }

        public override bool Is3D
        {
            get { return Shell.Is3D; }
        }

        public override bool IsMeasured
        {
            get { return Shell.IsMeasured; }
        }

        public override bool Equals(object obj, SpatialEqualityOptions options)
        {
            var polygon = obj as Polygon;
            // Only another polygon can be equal, even if a line string has the same positions.
            return polygon != null && Shell.Equals(polygon.Shell, options);
        }

        public override int GetHashCode(SpatialEqualityOptions options)
        {
            // Multiplying by 397 keeps the hash apart from that of the bare shell line string.
            return Shell.GetHashCode(options) * 397;
        }
    }
}
