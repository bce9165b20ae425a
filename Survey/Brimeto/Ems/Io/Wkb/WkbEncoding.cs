/*
 * Byte order flag for WKB: 0 is big-endian and 1 is little-endian.
 */
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Io.Wkb
{
    [Code(Developers.Peter)]
    public enum WkbEncoding
    {
        BigEndian = 0,
        LittleEndian = 1
    }
}
