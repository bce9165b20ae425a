/*
 * Holds what a JXL export needs: the job name, product name and version, the time zone and its
 * whole-hour offset to UTC, the coordinate system ids and type, the data set ids to export, a
 * south-azimuth grid flag and the extension file path.
 */
using Brimeto.Ems.Definition;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// Jxl文件导出信息
    /// </summary>
    public class JxlExportInfo
    {
        public string JobName { get; set; }
        public string ProductName { get; set; }
        public string ProductVersion { get; set; }
        public string TimeZoneName { get; set; }
        public int TimeZoneHoursToUTC { get; set; }
        public int crsId { get; set; }
        public int crsDefaultId { get; set; }
        public int[] DatasetIds { get; set; }
        public bool IsSouthAzimuthGridOnly { get; set; }
        public CoordinateSystemType CoordinateSystemType { get; set; }
        /// <summary>
        /// 拓展文件路径
        /// </summary>
        public string RtdFileName { get; set; }
    }
}
