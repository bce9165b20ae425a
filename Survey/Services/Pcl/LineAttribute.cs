/*
 * Eight attribute key strings for a straight line element. Azimuth is the only key here that
 * ArcAttribute lacks, and its text matches PointAttribute.Azimuth.
 */
namespace Services.Pcl
{
    public static class LineAttribute
    {
        public static readonly string Name = "Name";

        public static readonly string Code = "Code";

        public static readonly string StartPoint = "StartPoint";

        public static readonly string EndPoint = "EndPoint";

        public static readonly string Interval = "Interval";

        public static readonly string Length = "Length";

        public static readonly string Azimuth = "Azimuth";

        public static readonly string StartStation = "StartStation";
    }
}
