using System.Collections.Generic;
using System.Linq;
using Brimeto.Ems.Base;
using Brimeto.Ems.Base.Interfaces;

namespace Brimeto.Ems.Geometries
{
    /// <summary>
    /// Base of the geometries. Plain Equals and GetHashCode stay those of object; the spatial
    /// comparison is Equals(obj, options).
    /// </summary>
    public abstract class Geometry : SpatialObject, IGeometry
    {
        public abstract GeometryType Type { get; }

        public abstract EnvelopeLL GetBoundingBox();

        public abstract bool IsEmpty { get; }

        public abstract bool Is3D { get; }

        public abstract bool IsMeasured { get; }

        public string ToWktString()
        {
            return Io.Wkt.Wkt.Serialize(this);
        }

        /// <summary>
        /// The longitude/latitude box of the given positions.
        /// </summary>
        protected static EnvelopeLL GetBoundingBox(IEnumerable<Coordinate> coordinates)
        {
            return new EnvelopeLL(coordinates.Min(c => c.Longitude), coordinates.Min(c => c.Latitude),
                coordinates.Max(c => c.Longitude), coordinates.Max(c => c.Latitude));
        }
    }
}
