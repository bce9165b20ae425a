/*
 * Declares the file operations the screens call: exporting chosen data sets through an IExporter,
 * the stored column templates, coordinate system files held as raw bytes, and reading and writing
 * job XML.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;

using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// Points, lines and polygons of a job to files, the column templates of text files,
    /// coordinate systems as files, and job XML.
    /// </summary>
    public interface IImportExportService : IService
    {
        string ImportDirectory { get; set; }

        string ExportDirectory { get; set; }

        /// <summary>
        /// Unless the caller narrows them, every feature flag and every solution type is exported;
        /// lengths are given in distanceType.
        /// </summary>
        Task<ImportExportResult> ExportToAsync(string path, int[] datasetids, int targetSrid, ICrs crsDefault, IExporter exporter, CancellationToken ct, DistanceType distanceType, FeatureFlag flag = FeatureFlag.All, SolutionType solutionType = SolutionType.All);

        /// <summary>
        /// The two flags pick one of four templates: import or export, and optical or GNSS.
        /// </summary>
        ImportExportCustomizePoco GetCustomizeTemplate(bool isImport, bool isOptical);

        bool SetCustomizeTemplate(ImportExportCustomizePoco paramPoco, bool isImport, bool isOptical);

        /// <summary>
        /// The file's bytes come back through content, next to the ReturnCode.
        /// </summary>
        ReturnCode ImportCrs(string path, out byte[] content);

        ReturnCode ExportCrs(string path, byte[] content);

        ICrs ImportJobXMLCrs(String path);

        /// <summary>
        /// Imported data goes into the data set named by dataSetName.
        /// </summary>
        ImportJxlResult ImportJobXMLData(String path, ICrs crs, ICrs crsDefault, String dataSetName);

        /// <summary>
        /// ActionCopyRtdFile is optional and takes a path.
        /// </summary>
        ReturnCode ExportJobXML(String path, JxlExportInfo jxlExportInfo, DataEnvironment dataEnvironment, Func<String, bool> ActionCopyRtdFile = null);
    }
}
