/*
 * Byte enum of geometry kinds numbered from 1, so the default 0 matches no member; Line is another
 * name for LineString.
 */
namespace Brimeto.Ems.Geometries
{
	public enum GeometryType : byte
	{
		Point = 1,
		LineString = 2,
		Polygon = 3,
		MultiPoint = 4,
		MultiLineString = 5,
		MultiPolygon = 6,
		GeometryCollection = 7,
		CircularString = 8,
		CompoundCurve = 9,
		CurvePolygon = 10,
		MultiCurve = 11,
		MultiSurface = 12,
		Curve = 13,
		Surface = 14,
		PolyhedralSurface = 15,
		TIN = 16,
		Circle = 17,
		Arc = 18,
		Line = LineString,
	}
}
