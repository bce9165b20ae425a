using System.Collections.Generic;
using Brimeto.Ems.Base;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Geometries
{
    /// <summary>
    /// Builds geometries under a key: SetGeometry gives the key its position, GetGeometry the
    /// point at it (null for other geometry types).
    /// </summary>
    public class GeometryFactory
    {
        private readonly Dictionary<string, Coordinate> coordinates = new Dictionary<string, Coordinate>();

        public void SetGeometry(string key, double x, double y, double z, CoordinateType coordinateType,
            double latitude, double longitude, double height, bool is3D)
        {
            coordinates[key] = is3D
                ? new CoordinateZ(x, y, z, coordinateType, latitude, longitude, height)
                : new Coordinate(x, y, coordinateType, latitude, longitude);
        }

        public T GetGeometry<T>(string key) where T : Geometry
        {
            return new Point(coordinates[key]) as T;
        }
    }
}
