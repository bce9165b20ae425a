/*
 * Short text codes for nine solution kinds. The text is often shorter than the field name, for
 * example rtkFixed holds "fix" and hdRtk holds "hd".
 */
namespace Services.Pcl.Gnss
{
    public class SolutionTypeStr
    {

        public static string auto = "auto";
        public static string floatType = "float";
        public static string differential = "dif";
        public static string dgps = "dgps";
        public static string rtkFixed = "fix";
        public static string hdRtk = "hd";
        public static string internalGPS = "internalgps";
        public static string rtx = "rtx";
        public static string sbas = "sbas";
    }
}
