namespace Brimeto.Ems.Base
{
    /// <summary>
    /// Base of coordinates and geometries: equality and hashing under SpatialEqualityOptions.
    /// </summary>
    public abstract class SpatialObject
    {
        public abstract bool Equals(object obj, SpatialEqualityOptions options);

        public abstract int GetHashCode(SpatialEqualityOptions options);

        public static bool Equals(SpatialObject left, SpatialObject right, SpatialEqualityOptions options)
        {
            return ReferenceEquals(left, right) || (left != null && left.Equals(right, options));
        }
    }
}
