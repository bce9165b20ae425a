/*
 * Holds the two end positions of a geodesic as given; it computes nothing and checks neither for
 * null.
 */
using Brimeto.Ems.Base;

namespace Brimeto.Ems.Geometries
{
    /// <summary>
    /// The geodesic from Coordinate1 to Coordinate2.
    /// </summary>
    public class OrthodromicLine
    {
        public OrthodromicLine(Coordinate coordinate1, Coordinate coordinate2)
        {
            Coordinate1 = coordinate1;
            Coordinate2 = coordinate2;
        }

        public Coordinate Coordinate1 { get; private set; }

        public Coordinate Coordinate2 { get; private set; }
    }
}
