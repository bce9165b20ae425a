/*
 * Adds a measure M to a coordinate with Z; M joins equality and hashing and is compared even under
 * IgnoreGeodetic.
 */
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Base
{
    /// <summary>
    /// A coordinate with Z and a measure M.
    /// </summary>
    public class CoordinateZM : CoordinateZ
    {
        public CoordinateZM(double x, double y, double z, double m, CoordinateType coordinateType,
            double latitude = double.NaN, double longitude = double.NaN, double height = double.NaN)
            : base(x, y, z, coordinateType, latitude, longitude, height)
        {
            M = m;
        }

        public double M { get; private set; }

        public override bool IsMeasured
        {
            get { return true; }
        }

        public override bool Equals(object obj, SpatialEqualityOptions options)
        {
            // The cast runs only after base.Equals has succeeded, which means obj already has this
            // exact runtime type.
            return base.Equals(obj, options) && M.Equals(((CoordinateZM)obj).M);
        }

        public override int GetHashCode(SpatialEqualityOptions options)
        {
            // Hashing leaves out latitude, longitude and height, so objects that are equal under
            // either option share a hash.
            return base.GetHashCode(options) * 397 ^ M.GetHashCode();
        }
    }
}
