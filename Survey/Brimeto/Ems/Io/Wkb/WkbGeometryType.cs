/*
 * Geometry type codes for WKB, held as uint to match the unsigned 32-bit type field of a WKB
 * record.
 */
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Io.Wkb
{
    [Code(Developers.Peter)]
    internal enum WkbGeometryType : uint
    {
        Point = 1,
        LineString = 2,
        Polygon = 3,
        MultiPoint = 4,
        MultiLineString = 5,
        MultiPolygon = 6,
        GeometryCollection = 7,
        Circle = 8,
        Arc = 9,
        Triangle = 17
    }
}
