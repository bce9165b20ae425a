using System;

namespace Brimeto.Ems.Units
{
    public static class UnitMethods
    {
        /// <summary>
        /// A length in metres given in the unit of distanceType, rounded to digits decimals: an
        /// international foot is 0.3048 m, a US survey foot 1200/3937 m.
        /// </summary>
        public static double ConvertToDoubleFromMeter(DistanceType distanceType, double meters, int digits)
        {
            switch (distanceType)
            {
                case DistanceType.Feet:
                    meters /= 0.3048;
                    break;
                case DistanceType.FeetUS:
                    meters *= 3937.0 / 1200.0;
                    break;
            }
            return Math.Round(meters, digits);
        }
    }
}
