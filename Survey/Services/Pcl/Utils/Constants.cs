namespace Services.Pcl.Utils
{
    public static class Constants
    {
        /// <summary>
        /// The radius that stands for a straight end. It is finite, so that 1/R is about 0 and
        /// the differences of radii in RoadXYF stay numbers.
        /// </summary>
        public const double infinity = 1e12;
    }
}
