/*
 * Coordinate dimensions for WKB geometries: XY, with Z, with M, or with both.
 */
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Io.Wkb
{
    [Code(Developers.Peter)]
    internal enum WkbDimensions
    {
        XY = 0,
        XYZ = 1,
        XYM = 2,
        XYZM = 3
    }
}
