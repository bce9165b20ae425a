/*
 * Lets a double convert in place by forwarding to Degree.ToRadian and Radian.ToDegree; for
 * example, 180.0.ToRadian() gives π.
 */
namespace Brimeto.Ems.Units
{
    public static class UnitExtension
    {
        public static double ToRadian(this double degree)
        {
            return Degree.ToRadian(degree);
        }

        public static double ToDegree(this double radian)
        {
            return Radian.ToDegree(radian);
        }
    }
}
