/*
 * A mutable pair of doubles, set by the constructor and changeable afterwards.
 */
namespace Brimeto.Ems.Calculation
{
    public class Point2D
    {
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
