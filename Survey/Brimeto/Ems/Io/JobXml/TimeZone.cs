/*
 * A job time zone's name and its offset to UTC in whole hours.
 */
namespace Brimeto.Ems.Io.JobXml
{
    public class TimeZone
    {
        public string ZoneName { get; set; }

        public int HoursToUTC { get; set; }
    }
}
