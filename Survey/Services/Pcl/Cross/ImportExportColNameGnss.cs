/*
 * Gives the column names that only GNSS text point files use, each the same string as its
 * PointAttribute key, so file columns and stored attributes share names.
 */
namespace Services.Pcl.Cross
{
    public static class ImportExportColNameGnss
    {
        public static readonly string H_Precision = PointAttribute.HPrecision;

        public static readonly string V_Precision = PointAttribute.VPrecision;

        public static readonly string PDOP = PointAttribute.PDOP;

        public static readonly string Solution = PointAttribute.SolutionType;
    }
}
