namespace Services.Pcl.Utils
{
    /// <summary>
    /// The kinds of data file, each with its extension (DataFilePoco.GetExtension).
    /// </summary>
    public enum ImportExportData
    {
        Point_Txt,
        Point_Csv,
        Map,
        Shp,
        Setting,
        Dxf,
    }
}
