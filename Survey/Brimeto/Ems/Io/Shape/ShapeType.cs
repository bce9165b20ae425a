/*
 * Shape type codes for shapefiles: Z variants add 10 and M variants add 20 to the base code, e.g.
 * PolyLine 3, PolyLineZ 13, PolyLineM 23.
 */
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Io.Shape
{
    [Code(Developers.Joshua, License = Licenses.LGPLv2)]
    public enum ShapeType
    {
        NullShape = 0, Point = 1, PolyLine = 3, Polygon = 5, MultiPoint = 8,
        PointZ = 11, PolyLineZ = 13, PolygonZ = 15, MultiPointZ = 18,
        PointM = 21, PolyLineM = 23, PolygonM = 25, MultiPointM = 28,
        MultiPatch = 31
    }
}
