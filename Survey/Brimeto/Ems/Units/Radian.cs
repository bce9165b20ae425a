/*
 * Converts radians to decimal degrees, the inverse of Degree.ToRadian.
 */
using System;

namespace Brimeto.Ems.Units
{
    public static class Radian
    {
        public static double ToDegree(double radian)
        {
            return radian * 180.0 / Math.PI;
        }
    }
}
