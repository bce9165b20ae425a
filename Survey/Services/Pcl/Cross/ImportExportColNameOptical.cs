/*
 * Gives the column names that only optical text point files use: HA, VA, SD, the instrument and
 * target heights, and the scale factor, each the same string as its PointAttribute key, so columns
 * map straight onto attributes.
 */
namespace Services.Pcl.Cross
{
    public static class ImportExportColNameOptical
    {
        public static readonly string HA = PointAttribute.HA;

        public static readonly string VA = PointAttribute.VA;

        public static readonly string SD = PointAttribute.SD;

        public static readonly string InstrumentHeight = PointAttribute.InstrumentHeight;

        public static readonly string TargetHeight = PointAttribute.TargetHeight;

        public static readonly string ScaleFactor = PointAttribute.ScaleFactor;
    }
}
