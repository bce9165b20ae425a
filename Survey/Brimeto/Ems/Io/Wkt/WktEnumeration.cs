/*
 * Internal enumerations for WKT text: kinds of tokens (strings, numbers, whitespace, parentheses,
 * commas), axis orientation codes stored in a short, and the same four dimension choices as WKB.
 */
using System;

using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Io.Wkt
{
    [Code(Developers.Peter)]
    enum WktTokenType : byte
    {
        None,
        String,
        Number,
        Whitespace,
        LeftParenthesis,
        RightParenthesis,
        Comma
    }

    [Code(Developers.Peter)]
    enum AxisOrientEnum : short
    {
        Other = 0,
        North = 1, South = 2, East = 3, West = 4, Up = 5, Down = 6
    }

    [Code(Developers.Peter)]
    enum WktDimensions
    {
        XY = 0,
        XYZ = 1,
        XYM = 2,
        XYZM = 3
    }
}
