using System;

namespace Brimeto.Ems.Misc
{
    public static class MiscMethods
    {
        private static readonly DateTime GpsEpoch = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The GPS week of a time and the whole seconds into that week, counted from the GPS epoch
        /// (1980-01-06 00:00).
        /// </summary>
        public static void DateTimeToGpsTime(DateTime time, out int week, out int seconds)
        {
            long total = (long)(time - GpsEpoch).TotalSeconds;
            week = (int)(total / (7 * 86400));
            seconds = (int)(total % (7 * 86400));
        }
    }
}
