/*
 * Fixed text for four battery states, held in plain public static fields.
 */
namespace Services.Pcl.Gnss
{
    public class BatteryLevelStr
    {
        public static string unknow = "Unknown";
        public static string ok = "OK";
        public static string low = "Low";
        public static string critical = "Critical";
    }
}
