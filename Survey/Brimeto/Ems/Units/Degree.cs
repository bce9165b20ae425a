using System;

namespace Brimeto.Ems.Units
{
    /// <summary>
    /// An angle in decimal degrees, such as an azimuth.
    /// </summary>
    public struct Degree
    {
        public Degree(double value)
        {
            Value = value;
        }

        public double Value { get; private set; }

        public static double ToRadian(double degree)
        {
            return degree * Math.PI / 180.0;
        }

        public static explicit operator Degree(double value)
        {
            return new Degree(value);
        }
    }
}
