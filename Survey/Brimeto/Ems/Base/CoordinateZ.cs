/*
 * Extends a coordinate with Z and a geodetic height, and widens equality and hashing to cover
 * them.
 */
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Base
{
    /// <summary>
    /// A coordinate with Z (height for LLH, elevation for NEE) and the geodetic height beside it.
    /// </summary>
    public class CoordinateZ : Coordinate
    {
        public CoordinateZ(double x, double y, double z, CoordinateType coordinateType,
            double latitude = double.NaN, double longitude = double.NaN, double height = double.NaN)
            : base(x, y, coordinateType, latitude, longitude)
        {
            Z = z;
            // Height copies Z only for LLH when both height and latitude are NaN; e.g. LLH (47, 8,
            // 500) with no geodetic values gives Latitude 47, Longitude 8, Height 500.
            Height = coordinateType == CoordinateType.LLH && double.IsNaN(height) && double.IsNaN(latitude) ? z : height;
        }

        public double Z { get; private set; }

        public double Height { get; private set; }

        public override bool Is3D
        {
            get { return true; }
        }

        public override bool Equals(object obj, SpatialEqualityOptions options)
        {
            // base.Equals has already required the same runtime type, so other is non-null
            // whenever Z is read.
            var other = obj as CoordinateZ;
            return base.Equals(obj, options) && Z.Equals(other.Z) &&
                   ((options & SpatialEqualityOptions.IgnoreGeodetic) != 0 || Height.Equals(other.Height));
        }

        public override int GetHashCode(SpatialEqualityOptions options)
        {
            return base.GetHashCode(options) * 397 ^ Z.GetHashCode();
        }
    }
}
