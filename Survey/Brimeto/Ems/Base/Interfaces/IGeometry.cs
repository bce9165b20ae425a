using Brimeto.Ems.Geometries;

namespace Brimeto.Ems.Base.Interfaces
{
    public interface IGeometry
    {
        GeometryType Type { get; }

        /// <summary>
        /// The longitude/latitude box of the geometry.
        /// </summary>
        EnvelopeLL GetBoundingBox();

        string ToWktString();
    }
}
