namespace Services.Pcl.Cross
{
    /// <summary>
    /// Column names of text point files, common to GNSS and optical points: the coordinates, and
    /// the keys of the point attributes (PointAttribute) as the other tables use them.
    /// </summary>
    public static class ImportExportColName
    {
        public static readonly string Name = PointAttribute.Name;

        public static readonly string Code = PointAttribute.Code;

        public static readonly string North = "North";

        public static readonly string East = "East";

        public static readonly string Elevation = "Elevation";

        public static readonly string Latitude = "Latitude";

        public static readonly string Longitude = "Longitude";

        public static readonly string Height = "Height";

        public static readonly string DateTime = PointAttribute.DateTime;
    }
}
