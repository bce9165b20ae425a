/*
 * Moves data between files and datasets. Files are listed from the import or export directory or
 * from a given path. Datasets, or features chosen by a predicate, are imported or exported
 * asynchronously with SRID, CRS, mode, cancellation and distance unit options, and each transfer
 * returns an ImportExportResult. Static survey reports, road data and raw byte content are read or
 * written by file name and report a ReturnCode.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Io.RoadXML;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Definition.Enums;
using Brimeto.Ems.Units;

namespace Brimeto.Ems.Lsi
{
    [Code(Developers.Peter)]
    public interface IImportExportManager : IDisposableEx, IManager
    {
        /// <summary>
        /// Used to store IEnumerable&lt;string&gt; returned by ListFiles(bool)
        /// </summary>
        string ImportDirectory { get; set; }

        /// <summary>
        /// Used to store IEnumerable&lt;string&gt; take as parameter in ListFiles(bool)
        /// </summary>
        string ExportDirectory { get; set; }

        /// <summary>
        /// The flag picks the import or the export directory; both overloads match all files with
        /// *.* by default.
        /// </summary>
        IEnumerable<string> ListFiles(bool importOrExport, string serachPattern = "*.*");
        IEnumerable<string> ListFiles(string path, string serachPattern = "*.*");

        /// <summary>
        /// sourceSrid, isWgs84 and isFromLlh describe the incoming coordinates, and distanceType
        /// defaults to meters.
        /// </summary>
        Task<ImportExportResult> ImportFromAsync(string name, IDataSetMetadata toDataset, int sourceSrid,
            bool isWgs84, bool isFromLlh, IImporter importer, ImportMode mode, CancellationToken ct, DistanceType distanceType = DistanceType.Meter);

        Task<ImportExportResult> ExportToAsync(string name, IDataSetMetadata fromDataset, int targetSrid,
            ICrs crsDefault, IExporter exporter, ExportMode mode, CancellationToken ct);

        /// <summary>
        /// Exports the features a predicate selects instead of a whole dataset, with an optional
        /// distance unit.
        /// </summary>
        Task<ImportExportResult> ExportToAsync(string name, Func<IGeoFeature, bool> predicate, int targetSrid,
            ICrs crsDefault, IExporter exporter, ExportMode mode, CancellationToken ct, DistanceType distanceType = DistanceType.Meter);

        ReturnCode ExportStaticSurveyReport(string name, string ext, string content);
        /// <summary>
        /// This overload has no extension parameter.
        /// </summary>
        ReturnCode ExportStaticSurveyReport(string name, string content);
        ReturnCode ImportRoadXml(string name, out BrimetoRoad tr);
        ReturnCode ExportRoadXml(string name, BrimetoRoad tr);

        ReturnCode ImportContent(string fileName, out byte[] content);
        ReturnCode ExportContent(string fileName, byte[] content);
    }
}
