using Brimeto.Ems.Base;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Cogo
{
    /// <summary>
    /// A transition curve in the grid: from Start (X north, Y east) on Azimuth (degrees), its
    /// curvature runs linearly from 1/StartRadius to 1/EndRadius over Length; a radius of 0 is
    /// straight. Direction turns it left or right.
    /// </summary>
    public class Transition
    {
        public TransitionType TransitionType { get; set; }

        public LineDirection Direction { get; set; }

        public Coordinate Start { get; set; }

        public double Azimuth { get; set; }

        public double Length { get; set; }

        public double StartRadius { get; set; }

        public double EndRadius { get; set; }
    }
}
