/*
 * Fixed key strings that name the attributes of an arc element. Lookups use the text values, not
 * the member names. Name, Code, StartPoint, EndPoint, Interval, StartStation and Length have the
 * same text as the matching LineAttribute members.
 */
namespace Services.Pcl
{
    public static class ArcAttribute
    {
        public static readonly string Name = "Name";

        public static readonly string Code = "Code";

        public static readonly string StartPoint = "StartPoint";

        public static readonly string EndPoint = "EndPoint";

        public static readonly string CenterPoint = "CenterPoint";

        public static readonly string ArcPoint = "ArcPoint";

        public static readonly string ArcType = "ArcType";

        public static readonly string ArcDirection = "ArcDirection";

        public static readonly string ArcCenterLiesAtChord = "ArcCenterLiesAtChord";

        public static readonly string Interval = "Interval";

        public static readonly string StartStation = "StartStation";

        public static readonly string Length = "Length";
    }
}
