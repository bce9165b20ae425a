using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Base
{
    /// <summary>
    /// A position: X and Y as CoordinateType reads them (LLH: latitude and longitude, NEE: north
    /// and east), with the geodetic latitude and longitude of the same place when known (NaN
    /// otherwise). For LLH the geodetic values are X and Y unless given.
    /// </summary>
    public class Coordinate : SpatialObject
    {
        public Coordinate(double x, double y, CoordinateType coordinateType, double latitude = double.NaN, double longitude = double.NaN)
        {
            X = x;
            Y = y;
            CoordinateType = coordinateType;
            bool fromXY = coordinateType == CoordinateType.LLH && double.IsNaN(latitude) && double.IsNaN(longitude);
            Latitude = fromXY ? x : latitude;
            Longitude = fromXY ? y : longitude;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public CoordinateType CoordinateType { get; private set; }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }

        public virtual bool Is3D
        {
            get { return false; }
        }

        public virtual bool IsMeasured
        {
            get { return false; }
        }

        public override bool Equals(object obj, SpatialEqualityOptions options)
        {
            var other = obj as Coordinate;
            return other != null && other.GetType() == GetType() && X.Equals(other.X) && Y.Equals(other.Y) &&
                   CoordinateType == other.CoordinateType &&
                   ((options & SpatialEqualityOptions.IgnoreGeodetic) != 0 ||
                    (Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude)));
        }

        public override int GetHashCode(SpatialEqualityOptions options)
        {
            return X.GetHashCode() * 397 ^ Y.GetHashCode() ^ (int)CoordinateType;
        }
    }
}
