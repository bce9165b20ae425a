/*
 * Converts geometries to and from a text form. Serialize chooses a tag and body by geometry type
 * and takes the coordinate type prefix and the Z or ZM flag from the first position. DeSerialize
 * splits off the prefix, cuts the rest into typed tokens and reads them left to right with one
 * cursor passed by ref, each reader consuming exactly its own tokens. Numbers are written and read
 * with the invariant culture, so the text does not depend on the machine's locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Brimeto.Ems.Base;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Geometries;

namespace Brimeto.Ems.Io.Wkt
{
    /// <summary>
    /// The text form of the geometries, as features store them: the coordinate type, a semicolon,
    /// then well-known text ("POINT Z (x y z)", "LINESTRING (...)", "POLYGON ((...))") with
    /// "CIRCLE (centre, radius)" and "ARC (centre, radius, start angle, end angle)" for the
    /// curves. A position whose geodetic latitude, longitude (and height) are not implied by its
    /// X, Y (and Z) carries them after its ordinates: "NEE;POINT Z (3400000 500000 12 30.7 121.2 20)".
    /// </summary>
    public static class Wkt
    {
        public static string Serialize(IGeometry geometry)
        {
            string body, tag = geometry.Type.ToString().ToUpperInvariant();
            Coordinate first;
            switch (geometry.Type)
            {
                case GeometryType.Point:
                    first = ((Point)geometry).Coordinate;
                    body = "(" + Write(first) + ")";
                    break;
                case GeometryType.LineString:
                    tag = "LINESTRING";
                    // A line string needs at least one position, as its first one sets the prefix
                    // and dimensions.
                    first = ((LineString)geometry).Coordinates[0];
                    body = Write(((LineString)geometry).Coordinates);
                    break;
                case GeometryType.Polygon:
                    first = ((Polygon)geometry).Shell.Coordinates[0];
                    body = "(" + Write(((Polygon)geometry).Shell.Coordinates) + ")";
                    break;
                case GeometryType.Circle:
                    var circle = (Circle)geometry;
                    first = circle.Center;
                    body = "(" + Write(first) + ", " + Write(circle.Radius) + ")";
                    break;
                case GeometryType.Arc:
                    var arc = (Arc)geometry;
                    first = arc.Center;
                    body = "(" + Write(first) + ", " + Write(arc.Radius) + ", " + Write(arc.StartAngle) + ", " + Write(arc.EndAngle) + ")";
                    break;
                default:
                    throw new NotSupportedException("No text form for " + geometry.Type);
            }
            // Measured wins over 3D, so a measured position is written ZM and a 2D one has no
            // flag.
            string dimensions = first.IsMeasured ? " ZM" : first.Is3D ? " Z" : "";
            // The prefix is the enum name, which DeSerialize parses back with Enum.Parse.
            return first.CoordinateType + ";" + tag + dimensions + " " + body;
        }

        public static IGeometry DeSerialize(string text)
        {
            int semicolon = text.IndexOf(';');
            // Everything before the first semicolon, trimmed, must be a CoordinateType name, and
            // case matters here.
            var coordinateType = (CoordinateType)Enum.Parse(typeof(CoordinateType), text.Substring(0, semicolon).Trim());
            var tokens = Tokenize(text.Substring(semicolon + 1));
            int pos = 0;
            string tag = Next(tokens, ref pos, WktTokenType.String).ToUpperInvariant();
            var dimensions = WktDimensions.XY;
            // A word after the tag is the dimension flag: "Z" becomes XYZ and "ZM" XYZM, in any
            // case.
            if (tokens[pos].Key == WktTokenType.String)
            {
                dimensions = (WktDimensions)Enum.Parse(typeof(WktDimensions), "XY" + Next(tokens, ref pos, WktTokenType.String), true);
            }
            // The opening parenthesis is consumed here for every type; each case then reads up to
            // its matching close.
            Next(tokens, ref pos, WktTokenType.LeftParenthesis);
            IGeometry geometry;
            switch (tag)
            {
                case "POINT":
                    geometry = new Point(ReadCoordinate(tokens, ref pos, dimensions, coordinateType));
                    break;
                case "LINESTRING":
                    // Returns at once because ReadCoordinates already consumed the closing
                    // parenthesis opened above; the shared check below would otherwise meet the
                    // end token and fail.
                    return new LineString(ReadCoordinates(tokens, ref pos, dimensions, coordinateType));
                case "POLYGON":
                    // The ring's own parenthesis: ReadCoordinates closes it, and the check below
                    // closes the outer one.
                    Next(tokens, ref pos, WktTokenType.LeftParenthesis);
                    geometry = new Polygon(new LineString(ReadCoordinates(tokens, ref pos, dimensions, coordinateType)));
                    break;
                case "CIRCLE":
                    var center = ReadCoordinate(tokens, ref pos, dimensions, coordinateType);
                    geometry = new Circle(center, ReadNumberAfterComma(tokens, ref pos));
                    break;
                case "ARC":
                    var arcCenter = ReadCoordinate(tokens, ref pos, dimensions, coordinateType);
                    geometry = new Arc(arcCenter, ReadNumberAfterComma(tokens, ref pos),
                        ReadNumberAfterComma(tokens, ref pos), ReadNumberAfterComma(tokens, ref pos));
                    break;
                default:
                    throw new FormatException("Unknown geometry " + tag);
            }
            Next(tokens, ref pos, WktTokenType.RightParenthesis);
            return geometry;
        }

        private static string Write(double value)
        {
            // "R" writes text that parses back to the same double, and the invariant culture keeps
            // the decimal point a dot.
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string Write(List<Coordinate> coordinates)
        {
            return "(" + string.Join(", ", coordinates.Select(Write)) + ")";
        }

        private static string Write(Coordinate c)
        {
            var cz = c as CoordinateZ;
            var values = new List<double> { c.X, c.Y };
            if (cz != null)
            {
                values.Add(cz.Z);
            }
            if (c is CoordinateZM)
            {
                values.Add(((CoordinateZM)c).M);
            }
            // Geodetic values are left out when an LLH position's X, Y (and Z) already are its
            // latitude, longitude (and height); double.Equals, unlike ==, counts NaN as equal to
            // NaN.
            bool implied = c.CoordinateType == CoordinateType.LLH && c.Latitude.Equals(c.X) && c.Longitude.Equals(c.Y) && (cz == null || cz.Height.Equals(cz.Z));
            // They are also left out when all are NaN, and reading then gives NaN back. Example:
            // an LLH position with X 30.7, Y 121.2 and the same latitude and longitude writes only
            // "30.7 121.2".
            bool unknown = double.IsNaN(c.Latitude) && double.IsNaN(c.Longitude) && (cz == null || double.IsNaN(cz.Height));
            if (!implied && !unknown)
            {
                values.Add(c.Latitude);
                values.Add(c.Longitude);
                if (cz != null)
                {
                    values.Add(cz.Height);
                }
            }
            return string.Join(" ", values.Select(Write));
        }

        /// <summary>
        /// Each parenthesis and comma is one token, whitespace only separates, and any other run is
        /// a Number if it parses as an invariant-culture float, else a String. Example: "POINT Z (1
        /// 2 3)" gives String POINT, String Z, (, Number 1, Number 2, Number 3, ), None.
        /// </summary>
        private static List<KeyValuePair<WktTokenType, string>> Tokenize(string text)
        {
            var tokens = new List<KeyValuePair<WktTokenType, string>>();
            for (int i = 0; i < text.Length;)
            {
                char ch = text[i];
                int kind = "(),".IndexOf(ch);
                if (char.IsWhiteSpace(ch) || kind >= 0)
                {
                    if (kind >= 0)
                    {
                        tokens.Add(new KeyValuePair<WktTokenType, string>(
                            kind == 0 ? WktTokenType.LeftParenthesis : kind == 1 ? WktTokenType.RightParenthesis : WktTokenType.Comma, ch.ToString()));
                    }
                    i++;
                    continue;
                }
                int start = i;
                while (i < text.Length && !char.IsWhiteSpace(text[i]) && "(),".IndexOf(text[i]) < 0)
                {
                    i++;
                }
                string word = text.Substring(start, i - start);
                double number;
                tokens.Add(new KeyValuePair<WktTokenType, string>(
                    double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? WktTokenType.Number : WktTokenType.String, word));
            }
            // The None token ends the list, so every lookahead stops on it and Next throws a
            // FormatException instead of running past the end.
            tokens.Add(new KeyValuePair<WktTokenType, string>(WktTokenType.None, ""));
            return tokens;
        }

        /// <summary>
        /// Consumes one token of the expected type and returns its text; on any other type it
        /// throws without moving the cursor.
        /// </summary>
        private static string Next(List<KeyValuePair<WktTokenType, string>> tokens, ref int pos, WktTokenType expected)
        {
            if (tokens[pos].Key != expected)
            {
                throw new FormatException("Expected " + expected + " but found '" + tokens[pos].Value + "'");
            }
            return tokens[pos++].Value;
        }

        private static double ReadNumberAfterComma(List<KeyValuePair<WktTokenType, string>> tokens, ref int pos)
        {
            Next(tokens, ref pos, WktTokenType.Comma);
            return double.Parse(Next(tokens, ref pos, WktTokenType.Number), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads positions up to and with the closing parenthesis of their list.
        /// </summary>
        private static List<Coordinate> ReadCoordinates(List<KeyValuePair<WktTokenType, string>> tokens, ref int pos,
            WktDimensions dimensions, CoordinateType coordinateType)
        {
            var coordinates = new List<Coordinate> { ReadCoordinate(tokens, ref pos, dimensions, coordinateType) };
            while (tokens[pos].Key == WktTokenType.Comma)
            {
                pos++;
                coordinates.Add(ReadCoordinate(tokens, ref pos, dimensions, coordinateType));
            }
            // Consumes the list's closing parenthesis, which callers therefore must not read
            // again.
            Next(tokens, ref pos, WktTokenType.RightParenthesis);
            return coordinates;
        }

        private static Coordinate ReadCoordinate(List<KeyValuePair<WktTokenType, string>> tokens, ref int pos,
            WktDimensions dimensions, CoordinateType coordinateType)
        {
            var v = new List<double>();
            // Takes every consecutive number, so the count of numbers, not the dimension flag,
            // decides whether geodetic values are present.
            while (tokens[pos].Key == WktTokenType.Number)
            {
                v.Add(double.Parse(tokens[pos++].Value, CultureInfo.InvariantCulture));
            }
            // The flag fixes how many leading numbers are ordinates: 4 for ZM, 3 for Z, 2
            // otherwise.
            int count = dimensions == WktDimensions.XYZM ? 4 : dimensions == WktDimensions.XYZ ? 3 : 2;
            if (v.Count < count)
            {
                throw new FormatException("A position needs " + count + " ordinates");
            }
            // Numbers after the ordinates are latitude, longitude and height in that order, NaN
            // when absent, and any beyond those are ignored. Example: Z with "3400000 500000 12
            // 30.7 121.2" gives latitude 30.7, longitude 121.2 and height NaN.
            double lat = v.Count > count ? v[count] : double.NaN;
            double lon = v.Count > count + 1 ? v[count + 1] : double.NaN;
            double h = v.Count > count + 2 ? v[count + 2] : double.NaN;
            switch (dimensions)
            {
                case WktDimensions.XYZM:
                    return new CoordinateZM(v[0], v[1], v[2], v[3], coordinateType, lat, lon, h);
                case WktDimensions.XYZ:
                    return new CoordinateZ(v[0], v[1], v[2], coordinateType, lat, lon, h);
                default:
                    // A 2D position takes no height, so a fifth number is read but dropped.
                    return new Coordinate(v[0], v[1], coordinateType, lat, lon);
            }
        }
    }
}
