/*
 * Describes an antenna by type code and name and lists its measurement methods; the horizontal
 * offset, the adjusted antenna height and whether a height is slant are each looked up by a method
 * string, and the adjusted height also takes the raw antenna height.
 */
using System;

using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Lsi
{
    [Code(Developers.Peter | Developers.Jianlin, Amendments.RemoveOffsetFromInterface)]
    public interface IAntenna
    {
        int Type { get; }
        string Name { get; }
        string[] MeasureMethod { get; }
        double GetHOffsetWithMethod(string method);
        double GetAntennaHeightOffset(string method, double antennaHeight);
        bool IsSlopeHeight(string method);
    }
}

namespace Brimeto.Ems.Cross
{
    partial class Amendments
    {
        public const string
        RemoveOffsetFromInterface = "2015-05-19, remove Offset which shouldn't be exported";
    }
}
