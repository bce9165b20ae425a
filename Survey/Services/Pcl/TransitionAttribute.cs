/*
 * Five attribute key strings for a transition element. Their text matches the same-named arc and
 * line keys.
 */
namespace Services.Pcl
{
    public static class TransitionAttribute
    {
        public static readonly string Name = "Name";

        public static readonly string Code = "Code";

        public static readonly string StartPoint = "StartPoint";

        public static readonly string Interval = "Interval";

        public static readonly string StartStation = "StartStation";
    }
}
