/*
 * Provides the survey data import and export service. Directories, file listing, generic feature
 * import/export and raw content transfers go straight to the import/export manager. Customize
 * column templates are stored as JSON in the config manager, with one key per import/export and
 * optical/GNSS combination. JobXML import reads a job file through the JobXML host and adds each
 * reduction point to a new dataset. JobXML export builds a JobFile whose field book holds one
 * record group per exported point. A single running index, passed by ref through all the Format
 * and Write helpers, numbers every record. A DataEnvironmentApplied instance remembers the last
 * setup records written, so repeated setups are emitted once and later records can point back to
 * them by index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Composition;
using IxMilia.Dxf.Entities;
using Services.Pcl.Cross;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using System.IO;
using Services.Pcl.ImportExport;
using Services.Pcl.Utils;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Ems.Base;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Bsi.Files;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition.Enums;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;
using Brimeto.Ems.Io.JobXml;
using Utils.Pcl;
using Brimeto.Ems.Misc;
namespace Services.Pcl.Services
{
    [Export(typeof(IImportExportService))]
    [Shared]
    public class ImportExportService : ServiceBase, IImportExportService
    {
        /// <summary>
        /// Receives directory settings, file listing, generic ImportFromAsync/ExportToAsync calls
        /// and raw content reads and writes.
        /// </summary>
        private IImportExportManager importExportManager;
        /// <summary>
        /// On JobXML import, creates the target dataset and its features; on JobXML export,
        /// enumerates point features.
        /// </summary>
        private IDataManager dataManager;
        /// <summary>
        /// Turns the CRS ids in JxlExportInfo into the coordinate systems written to the exported
        /// job environment.
        /// </summary>
        private ICrsManager crsManager;

        /// <summary>
        /// Created in the constructor, not injected; it reads CRS and point data from JobXML files
        /// and writes the finished JobFile to disk.
        /// </summary>
        private JobXMLHoster jobxmHoster;
        /// <summary>
        /// Used only to check that a JobXML path exists before the host is asked to read it.
        /// </summary>
        private ICommonIOFile fileSystem;
        /// <summary>
        /// Key/value store holding the customize templates as JSON strings, together with their
        /// times, under the keys chosen by GetCustomizeTemplateKey.
        /// </summary>
        private IConfigureManager configManager;

        /// <summary>
        /// The composition container injects every dependency; because the class is marked Shared,
        /// one instance and its single JobXML host serve all importers of IImportExportService from
        /// that container.
        /// </summary>
        [ImportingConstructor]
        public ImportExportService(IImportExportManager importExportManager, IDataManager dataManager, IConfigureManager configManager
            , ICrsManager crsManager, ICommonIOFile fileSystem)
            : base()
        {
            this.importExportManager = importExportManager;
            this.dataManager = dataManager;
            this.configManager = configManager;
            this.crsManager = crsManager;
            this.fileSystem = fileSystem;
            jobxmHoster = new JobXMLHoster();
        }

        /// <summary>
        /// 导入导出的目录
        /// </summary>
        public string ImportDirectory
        {
            get      
            {
                return importExportManager.ImportDirectory;
            }
            // A null value is ignored and the manager keeps its current directory; an empty string
            // is still forwarded.
            set
            {
                if (value != null)
                {
                    importExportManager.ImportDirectory = value;
                }
            }
        }

        public string ExportDirectory
        {
            get
            {
                return importExportManager.ExportDirectory;
            }
            // Same rule as ImportDirectory: null leaves the manager's export directory unchanged,
            // any other string replaces it.
            set
            {
                if (value != null)
                {
                    importExportManager.ExportDirectory = value;
                }
            }
        }

        /// <summary>
        /// Passes the path and pattern unchanged to the manager; when no pattern is given, "*.*" is
        /// sent.
        /// </summary>
        public IEnumerable<string> ListFiles(string path, string searchPattern = "*.*")
        {
            return importExportManager.ListFiles(path, searchPattern);
        }

        /// <summary>
        /// The import mode is fixed to ImportMode.Index here, so callers of this service cannot
        /// choose a different mode.
        /// </summary>
        public Task<ImportExportResult> ImportFromAsync(string path, IDataSetMetadata toDataset, int sourceSrid, bool isWgs84, bool isFromLlh, IImporter importer, CancellationToken ct, DistanceType distanceType)
        {
            return importExportManager.ImportFromAsync(path, toDataset, sourceSrid, isWgs84, isFromLlh, importer, ImportMode.Index, ct, distanceType);
        }

        /// <summary>
        /// 导出指定数据集
        /// </summary>
        /// <param name="path"></param>
        /// <param name="datasetids">被导出的数据集id</param>
        /// <param name="targetSrid">目标坐标系</param>
        /// <param name="exporter"></param>
        /// <returns></returns>
        public Task<ImportExportResult> ExportToAsync(string path, int[] datasetids, int targetSrid, ICrs crsDefault, IExporter exporter, CancellationToken ct, DistanceType distanceType, FeatureFlag flag = FeatureFlag.All, SolutionType solutionType = SolutionType.All)
        {
            // The export always runs in ExportMode.All; which features are written is decided only
            // by the predicate below.
            return importExportManager.ExportToAsync(path,
                x =>
                {
                    // Lines, line strings and polygons are taken whenever their dataset id is in
                    // datasetids, whatever flag and solutionType say. Points must also pass
                    // ServiceMethod.PointTypeContains for flag, and the solution type read from
                    // the point must be contained in solutionType. So a point in a listed dataset
                    // whose flags do not match is skipped, while a polygon in the same dataset is
                    // still exported.
                    if ((x.Geometry.Type == Brimeto.Ems.Geometries.GeometryType.Line && datasetids.Contains<int>(x.DataSetId))
                        || (x.Geometry.Type == Brimeto.Ems.Geometries.GeometryType.LineString && datasetids.Contains<int>(x.DataSetId))
                        || (x.Geometry.Type == Brimeto.Ems.Geometries.GeometryType.Polygon && datasetids.Contains<int>(x.DataSetId))
                        || (x.Geometry.Type == Brimeto.Ems.Geometries.GeometryType.Point && datasetids.Contains<int>(x.DataSetId) && ServiceMethod.PointTypeContains(x.Flags, flag)
                            && solutionType.Contains(ServiceMethod.GetSolutionType(GetExportPointSolutionType(x))))
                        )
                    {
                        return true;
                    }
                    return false;
                },
                targetSrid,
                crsDefault,
                exporter, ExportMode.All, ct, distanceType);
        }

        /// <summary>
        /// Converts the feature to a point poco with no extra context and returns its SolutionType
        /// text; when conversion yields null, an empty string is returned, and the caller passes
        /// that on to ServiceMethod.GetSolutionType like any other value.
        /// </summary>
        private string GetExportPointSolutionType(IGeoFeature x)
        {
            var pointPoco = ServiceMethod.PointToPointPoco(x, null, null);
            if (pointPoco == null)
            {
                return string.Empty;
            }
            return pointPoco.SolutionType;
        }

//-------------------------customize from import / export 540  ------------------------
        /// <summary>
        /// 从JSON
        /// </summary>
        /// <param name="isImport">default true by import</param>
        /// <param name="isOptical"> default false by gps</param>
        /// <returns></returns>
        public ImportExportCustomizePoco GetCustomizeTemplate(bool isImport, bool isOptical)
        {
            // Each of the four import/export by optical/GNSS combinations has its own stored
            // template.
            string key = GetCustomizeTemplateKey(isImport, isOptical);
            try
            {
                Tuple<string, DateTime, DateTime> t;
                // A stored template wins; its JSON text is item 1 of the tuple, and UpdateTime is
                // overwritten with item 3, while item 2 is not used here.
                if (configManager.TryGetValueWithTime(key, out t).IsSuccess())
                {
                    ImportExportCustomizePoco poco = ServiceMethod.DeserialContent<ImportExportCustomizePoco>(t.Item1);
                    poco.UpdateTime = t.Item3;
                    return poco;
                }
                // When nothing is stored yet, the default template is built, saved and returned;
                // that path may also return null if saving fails.
                return CreateImportExportCustomizeTemplate(isImport, isOptical);
            }
            catch (Exception ex)
            {
                // Any exception, including a JSON deserialization failure, is logged and turned
                // into null, so callers must handle a null template.
                this.Logger().Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 写入JSON
        /// </summary>
        /// <param name="paramPoco"></param>
        /// <returns></returns>
        public bool SetCustomizeTemplate(ImportExportCustomizePoco paramPoco, bool isImport, bool isOptical)
        {
            // The whole poco is serialized and replaces the value under the mode's key; the return
            // value is only the outcome of configManager.Update.
            string key = GetCustomizeTemplateKey(isImport, isOptical);
            try
            {
                string json_str = ServiceMethod.SerialContent<ImportExportCustomizePoco>(paramPoco);
                return configManager.Update(key, json_str).IsSuccess();
            }
            catch (Exception ex)
            {
                // Serialization or store exceptions are logged and reported as false instead of
                // propagating.
                this.Logger().Error(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Import and export share the same default columns; the isImport flag only changes the key
        /// the template is saved under.
        /// </summary>
        private ImportExportCustomizePoco CreateImportExportCustomizeTemplate(bool isImport, bool isOptical)
        {
            string key = GetCustomizeTemplateKey(isImport, isOptical);
            ImportExportCustomizePoco poco;

            // The optical default has 15 columns: the 8 common name, code, grid and geodetic
            // columns, 6 optical observation columns, then DateTime. The GNSS default has 13: the
            // same 8, 4 GNSS quality columns, then DateTime.
            if (isOptical)
            {
                // UpdateTime is new DateTime(), the minimum DateTime value; the template returned
                // from here keeps that value, unlike one read back through GetCustomizeTemplate.
                var optical_poco = new ImportExportCustomizePoco()
                {
                    UpdateTime = new DateTime(),
                    Delimiter = Delimiter.comma,
                };
                optical_poco.ImportExportColNameList = new List<string>
                {
                    ImportExportColName.Name,
                    ImportExportColName.Code,
                    ImportExportColName.North,
                    ImportExportColName.East,
                    ImportExportColName.Elevation,
                    ImportExportColName.Latitude,
                    ImportExportColName.Longitude,
                    ImportExportColName.Height,
                    ImportExportColNameOptical.HA,
                    ImportExportColNameOptical.VA,
                    ImportExportColNameOptical.SD,
                    ImportExportColNameOptical.InstrumentHeight,
                    ImportExportColNameOptical.TargetHeight,
                    ImportExportColNameOptical.ScaleFactor,
                    ImportExportColName.DateTime
                };
                poco = optical_poco;
            }
            else
            {
                var gnss_poco = new ImportExportCustomizePoco()
                {
                    UpdateTime = new DateTime(),
                    Delimiter = Delimiter.comma,
                };
                gnss_poco.ImportExportColNameList = new List<string>
                {
                    ImportExportColName.Name,
                    ImportExportColName.Code,
                    ImportExportColName.North,
                    ImportExportColName.East,
                    ImportExportColName.Elevation,
                    ImportExportColName.Latitude,
                    ImportExportColName.Longitude,
                    ImportExportColName.Height,
                    ImportExportColNameGnss.H_Precision,
                    ImportExportColNameGnss.V_Precision,
                    ImportExportColNameGnss.PDOP,
                    ImportExportColNameGnss.Solution,
                    ImportExportColName.DateTime
                }; 
                poco = gnss_poco;
            }

            // Add is called with false as its third argument; only when it succeeds is the value
            // read back, and a failed read-back removes the key again and returns null.
            string json_str = ServiceMethod.SerialContent<ImportExportCustomizePoco>(poco);
            if (configManager.Add(key, json_str, false).IsSuccess())
            {
                Tuple<string, DateTime, DateTime> t;
                if (!configManager.TryGetValueWithTime(key, out t).IsSuccess())
                {
                    configManager.Remove(key);
                    return null;
                }
                return poco;
            }
            // When Add itself reports failure, null is returned and GetCustomizeTemplate passes it
            // to its caller.
            return null;
        }
        /// <summary>
        /// File Name Of Custom Template
        /// </summary>
        /// <param name="isImport"></param>
        /// <param name="isOptical"></param>
        /// <returns></returns>
        private string GetCustomizeTemplateKey(bool isImport, bool isOptical)
        {
            // Key table: optical import, optical export, GNSS import and GNSS export each map to a
            // distinct ConfigTags entry.
            string key;
            if (isOptical) //optical
            {
                if (isImport)
                {
                    key = ConfigTags.ImportCustomizeTemplateOptical;
                }
                else
                {
                    key = ConfigTags.ExportCustomizeTemplateOptical;
                }
            }
            else //gps 
            {
                if (isImport)
                {
                    key = ConfigTags.ImportCustomizeTemplate;
                }
                else
                {
                    key = ConfigTags.ExportCustomizeTemplate;
                }
            }
            return key;
        }
//--end------------------customize from import / export 540   ------------------------

        public ReturnCode ImportCrs(string path, out byte[] content)
        {
            // Returns the manager's code unchanged; what content holds on failure is up to the
            // manager.
            return importExportManager.ImportContent(path, out content);
        }
        public ReturnCode ExportCrs(string path, byte[] content)
        {
            // Writes the given bytes through the manager and returns its code unchanged.
            return importExportManager.ExportContent(path, content);
        }
        public ReturnCode ExportStaticSurveyReport(string path, string content)
        {
            // Writes the report text through the manager; no checks are made on path or content
            // here.
            return importExportManager.ExportStaticSurveyReport(path, content);
        }

        #region Jobxml 560

        /// <summary>
        /// Runs the synchronous reader inside Task.Factory.StartNew, so the result, including null,
        /// arrives through the task.
        /// </summary>
        public Task<ICrs> ImportJobXMLCrsAsync(String path)
        {
            return Task.Factory.StartNew<ICrs>(() => ImportJobXMLCrs(path));
        }
        public ICrs ImportJobXMLCrs(String path)
        {
            // A missing file yields null rather than an exception; the host is only called for
            // existing paths.
            if (!fileSystem.FileExists(path))
            {
                return null;
            }

            return jobxmHoster.GetCrsFromJxl(path);
        }

        /// <summary>
        /// Task wrapper around ImportJobXMLData; all outcomes are reported inside the
        /// ImportJxlResult, not through task faults, except exceptions thrown by the managers.
        /// </summary>
        public Task<ImportJxlResult> ImportJobXMLDataAsync(String path, ICrs crs, ICrs crsDefault, String dataSetName)
        {
            return Task.Factory.StartNew<ImportJxlResult>(() => ImportJobXMLData(path,crs,crsDefault,dataSetName));
        }
        /// <summary>
        /// The dataset is created and added before the file is checked. A missing or unreadable
        /// file therefore still leaves an empty dataset behind, with ret.dataSet set and isSuccess
        /// never set to true. If adding the dataset fails, the result comes back with no dataset at
        /// all.
        /// </summary>
        public ImportJxlResult ImportJobXMLData(String path, ICrs crs, ICrs crsDefault, String dataSetName)
        {
            var ret = new ImportJxlResult();
            var dataset = dataManager.CreateDataSet(dataSetName, 0, DataSetType.Normal);
            if (dataManager.AddDataSet(dataset).IsSuccess())
            {
                ret.dataSet = dataset;
            }
            else
            {
                return ret;
            }

            if (!fileSystem.FileExists(path))
            {
                return ret;
            }

         
            // The selected CRS and the default CRS are both handed to the host, which uses them
            // while reading the point data.
            JobFile jobfile = jobxmHoster.GetDataFromJxl(path, crs, crsDefault);
            // No job file, or one without an Environment, ends the import with only the empty
            // dataset created.
            if (jobfile == null || jobfile.Environment == null)
            {
                return ret;
            }

            // Both values are copied before any point is processed, so they are returned even if
            // every point later fails.
            ret.CoordinateFromGrid = jobfile.CoordinateFromGrid;
            ret.crs = jobfile.Environment.CoordinateSystem;

            // The comment below notes the design: each point is created and added directly in file
            // order, so no dictionary holds every point first.
            if (jobfile.Reductions != null && jobfile.Reductions.Items != null)
            {
                //为了保证点的顺序，总数比较大的时候把所有点装入Dictionary后再逐个造点，会消耗大量时间资源
                for (int i = 0; i < jobfile.Reductions.Items.Count; i ++ )
                {
                    // Each outcome counts once. A null item, a null geometry, a failed
                    // CreateFeature or a failed AddFeature adds 1 to errorPointCount and records
                    // the zero-based position i. So correctPointCount plus errorPointCount always
                    // equals Items.Count. For example, with 5 items and item 2 lacking geometry,
                    // the counts are 4 and 1, and errorPointIndex holds 2.
                    var jxlpoint = jobfile.Reductions.Items[i];
                    if(jxlpoint == null || jxlpoint.Geometry == null)
                    {
                        ret.errorPointCount ++;
                        ret.errorPointIndex.Add(i);
                        continue;
                    }

                    // Every imported JobXML point is flagged as a stake-out point in the new
                    // dataset.
                    IGeoFeature geoFeature = dataManager.CreateFeature(ret.dataSet.Id, FeatureFlag.StakeOutPoint);
                    if (geoFeature == null)
                    {
                        ret.errorPointCount ++;
                        ret.errorPointIndex.Add(i);
                        continue;
                    }
                    geoFeature.Geometry = jxlpoint.Geometry;
                    // Only name and code survive from the JobXML attributes; any other keys are
                    // dropped.
                    geoFeature.Attributes = JxlAttrToGeoFeatureAttr(jxlpoint.Attributes);
                    if (dataManager.AddFeature(geoFeature).IsSuccess())
                    {
                        ret.correctPointCount++;
                    }
                    else
                    {
                        ret.errorPointCount ++;
                        ret.errorPointIndex.Add(i);
                    }
                }
            }

            // isSuccess is set even when every point failed, so callers must also read the counts.
            ret.isSuccess = true;
            return ret;
        }

        /// <summary>
        /// Reads the literal keys "Name" and "Code" from the JobXML attributes and stores them
        /// under PointAttribute.Name and PointAttribute.Code; an absent key becomes an empty
        /// string.
        /// </summary>
        private Dictionary<String, String> JxlAttrToGeoFeatureAttr(Dictionary<String, String> jxl_attr)
        {
            var d = new Dictionary<String, String>();
            d.Add(PointAttribute.Name, GetValueFromDict(jxl_attr, "Name",""));
            d.Add(PointAttribute.Code, GetValueFromDict(jxl_attr, "Code",""));
            return d;
        }

        /// <summary>
        /// Task wrapper; the callback, when given, runs on the task's thread along with the rest of
        /// the export.
        /// </summary>
        public Task<ReturnCode> ExportJobXMLAsync(String path, JxlExportInfo jxlExportInfo, DataEnvironment dataEnvironment, Func<String, bool> ActionCopyRtdFile = null)
        {
            return Task.Factory.StartNew<ReturnCode>(() => ExportJobXML(path, jxlExportInfo, dataEnvironment, ActionCopyRtdFile));
        }
        /// <summary>
        /// Builds the whole JobFile in memory before writing it, so WriteJxl is reached only after
        /// every record has been formatted.
        /// </summary>
        public ReturnCode ExportJobXML(String path, JxlExportInfo jxlExportInfo, DataEnvironment dataEnvironment, Func<String, bool> ActionCopyRtdFile = null)
        {
            //获取出错则不导出
            try
            {
                JobFile jobFile = new JobFile();

                jobFile.JobName = jxlExportInfo.JobName;
                // The header is fixed to version 5.1 and stamped with the current UTC time;
                // product name, version and time zone come from jxlExportInfo.
                jobFile.VersionField = 5.1;
                jobFile.ProductField = jxlExportInfo.ProductName;
                jobFile.ProductVersionField = jxlExportInfo.ProductVersion;
                jobFile.TimeStampField = DateTime.UtcNow;
                jobFile.SchemaLocation = "http://www.brimeto.com/schema/JobXML/5_1 http://www.brimeto.com/schema/JobXML/5_1/JobXMLSchema-5.1.xsd";

                jobFile.Environment = new Brimeto.Ems.Io.JobXml.Environment();
                jobFile.Environment.TimeZone = new Brimeto.Ems.Io.JobXml.TimeZone();
                jobFile.Environment.TimeZone.ZoneName = jxlExportInfo.TimeZoneName;
                jobFile.Environment.TimeZone.HoursToUTC = jxlExportInfo.TimeZoneHoursToUTC;

                // Running record number, shared by ref with every FormatFieldBook helper. Each
                // record takes the current value, written as 8 hex digits, as its Index, and the
                // helper that writes a record advances the value.
                int index = 1;

                //Field Book
                jobFile.FieldBooks = new List<List<Tuple<JxlNodeHeader, Dictionary<string, string>>>>();

                //MeasurementUnits
                jobFile.FieldBooks.Add(FormatFieldBookUnitsRecord(ref index)); 
                // FormatFieldBookUnitsRecord writes the units record at 1 and leaves index at 2;
                // adding 6 makes the first point-related record start at 8, so values 2 to 7 are
                // not used by this method.
                index += 6;

                //Reduction
                jobFile.Reductions = new Reductions();
                jobFile.Reductions.Items = new List<JxlPoint>();

                // One fresh instance per export. It remembers the last reference station,
                // receiver, antenna, total station, station and target records written, so repeats
                // are skipped and later records can read their indices.
                DataEnvironmentApplied dataEnvironmentApplied = new DataEnvironmentApplied();
                // Only point geometries from the chosen datasets are exported; ToList materialises
                // them, and each point gets its own field book group in the order GetFeatures
                // returns them.
                foreach (var geoFeature in dataManager.GetFeatures(
                    (id, type, flag) => 
                    { 
                        if (jxlExportInfo.DatasetIds.Contains(id) && type == GeometryType.Point)
                        {
                            return true;
                        }

                        return false;
                    }).ToList())
                {
                    // attr is filled by FormatFieldBook with the point's name, code, survey method
                    // and classification, and becomes the reduction item's attributes.
                    Dictionary<string, string> attr = new Dictionary<string, string>();
                    jobFile.FieldBooks.Add(FormatFieldBook(geoFeature, dataEnvironment, dataEnvironmentApplied, ref index, attr));
                            // FormatFieldBook increments index right after writing the point
                            // record, so index - 1 is that point record's own number. For example,
                            // a point record at 0000000a leaves index at 11, and the reduction
                            // gets Index 10.
                            jobFile.Reductions.Items.Add(new JxlPoint() 
                            { 
                                Geometry = geoFeature.Geometry, 
                                Attributes = attr, 
                                Index = index - 1 
                            });
                }

                //Environment CRS
                jobFile.Environment.CoordinateSystem = crsManager.GetCrsById(jxlExportInfo.crsId);
                jobFile.Environment.CoordinateSystemDefault = crsManager.GetCrsById(jxlExportInfo.crsDefaultId);
                jobFile.Environment.IsSouthAzimuthGridOnly = jxlExportInfo.IsSouthAzimuthGridOnly;
                jobFile.Environment.CoordinateSystemType = jxlExportInfo.CoordinateSystemType;

                // Only a Transverse coordinate system triggers the RTD file copy. A null callback
                // skips the copy, and a callback returning false aborts before anything is
                // written.
                if (jxlExportInfo.CoordinateSystemType == CoordinateSystemType.Transverse)
                {
                    if (ActionCopyRtdFile != null)
                    {
                        if(!ActionCopyRtdFile(jxlExportInfo.RtdFileName))
                        {
                            return ReturnCode.ExportError;
                        }
                    }
                }

                // The host's boolean result maps directly to Ok or ExportError.
                if (jobxmHoster.WriteJxl(jobFile, path))
                {
                    return ReturnCode.Ok;
                }

                return ReturnCode.ExportError;
            }
            catch(Exception ex)
            {
                // Any exception while building or writing is logged under the ExportJobXML logger
                // name and reported as ExportError.
                Brimeto.Ems.Cross.Log.Logger("ExportJobXML").Error(ex.ToString());
                return ReturnCode.ExportError;
            }
        }
        /// <summary>
        /// Writes the single units record at the current index with fixed metric units, decimal
        /// degrees and North-East-Elevation order, stamped with the current UTC time in sortable
        /// "s" format, and consumes exactly one index.
        /// </summary>
        private List<Tuple<JxlNodeHeader, Dictionary<string, string>>> FormatFieldBookUnitsRecord(ref int index)
        {
            Dictionary<string, string> attrs = new Dictionary<string, string>();
            Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                (new JxlNodeHeader(){ NodeName = JXLTag.kJXLTagUnitsRecord, Index = index.ToString("x8"), TimeStamp = DateTime.UtcNow.ToString("s") }
                 , attrs);

            // The tuple already holds this same dictionary, so entries added after its
            // construction still appear in the record.
            attrs.Add(JXLTag.kJXLTagDistanceUnits, "Metres");
            attrs.Add(JXLTag.kJXLTagHeightUnits, "Metres");
            attrs.Add(JXLTag.kJXLTagAngleUnits, "DecimalDegrees");
            attrs.Add(JXLTag.kJXLTagAzimuthFormat, "Azimuth");
            attrs.Add(JXLTag.kJXLTagLatitudeLongitudeUnits, "DecimalDegrees");
            attrs.Add(JXLTag.kJXLTagCoordinateOrder, "North-East-Elevation");
            attrs.Add(JXLTag.kJXLTagTemperatureUnits, "Celsius");
            attrs.Add(JXLTag.kJXLTagPressureUnits, "mmHg");
            attrs.Add(JXLTag.kJXLTagGradeUnits, "Percentage");
            attrs.Add(JXLTag.kJXLTagAreaUnits, "SquareMetres");
            attrs.Add(JXLTag.kJXLTagStationingFormat, "1+000.0");
            index++;

            List<Tuple<JxlNodeHeader, Dictionary<string, string>>> list =
                new List<Tuple<JxlNodeHeader, Dictionary<string, string>>>();
            list.Add(pair);
            return list;
        }
        /// <summary>
        /// Five GPS creation types select the GNSS setup records and GPS point fields;
        /// GpsContinuousOffsetLeft/RightPoint are not among them.
        /// </summary>
        private bool isGpsPoint(PointCreationType creationType)
        {
            if (creationType == PointCreationType.GpsStaticObservation
               || creationType == PointCreationType.GpsStakeOutObservation
               || creationType == PointCreationType.GpsRTKControlPoint
               || creationType == PointCreationType.GpsContinuousTimePoint
               || creationType == PointCreationType.GpsContinuousDistancePoint)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Six total-station creation types; Resection is not included and is routed separately by
        /// FormatFieldBook.
        /// </summary>
        private bool isTotalStationPoint(PointCreationType creationType)
        {
            if (creationType == PointCreationType.DirectReading
               || creationType == PointCreationType.AngleOnly
               || creationType == PointCreationType.AngleOffset
               || creationType == PointCreationType.HorizontalAngleOffset
               || creationType == PointCreationType.VerticalAngleOffset
               || creationType == PointCreationType.DistanceOffset)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Types whose point record carries grid and WGS84 coordinates from the geometry. Unknown
        /// is included, so a point whose creation type fails to parse still gets its coordinates
        /// written.
        /// </summary>
        private bool isGridOnly(PointCreationType creationType)
        {
            if (creationType == PointCreationType.Coordinates
               || creationType == PointCreationType.FromABaseline
               || creationType == PointCreationType.DistanceDistanceIntersection
               || creationType == PointCreationType.CogoCalculated
               || creationType == PointCreationType.BearingAndDistanceFromAPoint
               || creationType == PointCreationType.BearingDistancePointIntersection
               || creationType == PointCreationType.TurnedAngleAndDistance
               || creationType == PointCreationType.Unknown)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Types whose point record also gets polar offset fields; three of them are in isGridOnly
        /// as well, so those points get both coordinates and polar values.
        /// </summary>
        private bool hasPolar(PointCreationType creationType)
        {
            if (creationType == PointCreationType.BearingAndDistanceFromAPoint
               || creationType == PointCreationType.BearingDistancePointIntersection
               || creationType == PointCreationType.TurnedAngleAndDistance
               || creationType == PointCreationType.GpsContinuousOffsetLeftPoint
               || creationType == PointCreationType.GpsContinuousOffsetRightPoint)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds one point's group. It first writes the setup records its creation type needs,
        /// GNSS base and equipment or total-station instrument, station and target, then the point
        /// record itself. The setup records thus take lower indices, and the point record refers
        /// back to them through dataEnvironmentApplied.
        /// </summary>
        private List<Tuple<JxlNodeHeader, Dictionary<string, string>>> FormatFieldBook(IGeoFeature geoFeature, DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, ref int index, Dictionary<string, string> attr)
        {
            Dictionary<string, string> attrs = geoFeature.Attributes;
            IGeometry geometry = geoFeature.Geometry;

            List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs =
                new List<Tuple<JxlNodeHeader, Dictionary<string, string>>>();

            PointCreationType creationType;
            // When the attribute is missing or does not parse, the type becomes Unknown and no
            // setup records are written. Resection goes to the total-station setup even though
            // isTotalStationPoint excludes it.
            if (Enum.TryParse<PointCreationType>(GetValueFromDict(attrs, PointAttribute.CreationType, ""), out creationType))
            {
                if (isGpsPoint(creationType))
                {
                    FormatFieldBookGps(attrs, jxl_attrs, dataEnvironment, dataEnvironmentApplied, ref index);
                }
                else if (isTotalStationPoint(creationType)
                         || creationType == PointCreationType.Resection)
                {
                    FormatFieldBookTotalStation(attrs, jxl_attrs, dataEnvironment, dataEnvironmentApplied, creationType, ref index);
                }
            }
            else
            {
                creationType = PointCreationType.Unknown;
            }

            DateTime dt;
            // The timestamp must match yyyyMMddHHmmss exactly under the invariant culture;
            // anything else leaves the point record's TimeStamp empty.
            bool isValid = DateTime.TryParseExact(GetValueFromDict(attrs, PointAttribute.DateTime, string.Empty), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);

            //Point Record
            Dictionary<string, string> pointRecordAttr = new Dictionary<string, string>();
            // The point record takes the current index, which the setup helpers above have already
            // advanced past their own records; index is only incremented after all fields are
            // added.
            Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                (new JxlNodeHeader() { NodeName = JXLTag.kJXLTagPointRecord, Index = index.ToString("x8")
                                       , TimeStamp = isValid ? dt.ToString("s") : string.Empty }
                 , pointRecordAttr);

            string name = GetValueFromDict(attrs, PointAttribute.Name, "");
            pointRecordAttr.Add(JXLTag.kJXLTagName, name);
            // Name, code, survey method and classification are written both to the point record
            // and to attr, which later becomes the reduction item's attributes.
            attr.Add(JXLTag.kJXLTagName, name);

            string code = GetValueFromDict(attrs, PointAttribute.Code, "");
            pointRecordAttr.Add(JXLTag.kJXLTagCode, code);
            attr.Add(JXLTag.kJXLTagCode, code);

            // Both branches produce creationType.ToString(), so Method is always the creation
            // type's enum name, including Unknown.
            pointRecordAttr.Add(JXLTag.kJXLTagMethod, creationType == PointCreationType.Coordinates ? 
                PointCreationType.Coordinates.ToString() : creationType.ToString());

            // The stored solution-type text is converted once and used both for the survey method
            // text and for choosing ECEF deltas or absolute ECEF in the GPS fields.
            SolutionType st = ServiceMethod.GetSolutionType(GetValueFromDict(attrs, PointAttribute.SolutionType, ""));
            string surveyMethod = GetSurveyMethod(creationType, st);

            pointRecordAttr.Add(JXLTag.kJXLTagSurveyMethod, surveyMethod);
            attr.Add(JXLTag.kJXLTagSurveyMethod, surveyMethod);

            // Preplan points become Stakeout, control points Control, everything else Normal.
            string classification = FeatureFlagToClassification(geoFeature.Flags);

            //当为Resection时需特别处理，点记录里的分类，注意大小写！
            if (creationType == PointCreationType.Resection)
            {
                // Resection overrides the flag-derived classification with exactly "Construction";
                // the code's own comment stresses the casing.
                classification = "Construction";
            }

            pointRecordAttr.Add(JXLTag.kJXLTagClassification, classification);
            attr.Add(JXLTag.kJXLTagClassification, classification);

            pointRecordAttr.Add(JXLTag.kJXLTagDeleted, false.ToString().ToLower());

            // GPS points get satellite fields and total-station points get circle readings. The
            // grid and polar additions are separate checks, so a point can get both, e.g.
            // TurnedAngleAndDistance gets grid and polar fields.
            if (isGpsPoint(creationType))
            {
                FormatFieldBookPointRecordGps(attrs, pointRecordAttr, dataEnvironment, dataEnvironmentApplied, st);
            }
            else if (isTotalStationPoint(creationType))
            {
                FormatFieldBookPointRecordTotalStation(attrs, pointRecordAttr, dataEnvironment, dataEnvironmentApplied, creationType);
            }
            if (isGridOnly(creationType))
            {
                FormatFieldBookPointRecordGrid(geometry, pointRecordAttr);
            }
            if (hasPolar(creationType))
            {
                FormatPointRecordPolar(attrs, pointRecordAttr);
            }

            // The group contains the setup records first and the point record last, matching the
            // increasing indices.
            jxl_attrs.Add(pair);
            index++;

            return jxl_attrs;
        }
        /// <summary>
        /// When the base changes, writes four records: base point, equipment, antenna record and
        /// reference record. When the rover antenna changes, writes two more: equipment and antenna
        /// record. A name that matches nothing in dataEnvironment skips that part. Starting at
        /// index 8, a new base uses 8 to 11, and a new rover then uses 12 and 13.
        /// </summary>
        private void FormatFieldBookGps(Dictionary<string, string> attrs, List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs, DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, ref int index)
        {
            //1.Base作为一个点从reference StationRecord中获取
            //1.该点为RTK 并且GPSProvider为MSM时写匹配 
            //GPS RTKControlPoint MSM 写$Base; 非GPS RTKControlPoint MSM 匹配时间; Invert写$Base
            //2.该点为非RTK时 空； 
            //3.该点为RTK 并且Provider为Ntrip 时写0KM

            //1.发送到相应的数据区
            string referenceStationRecordName = GetValueFromDict(attrs, PointAttribute.ReferenceStationRecordName, "");
            // The first matching record is used via ElementAt(0); Where never returns null, so
            // only the Count test actually decides.
            var referenceRecords = dataEnvironment.ReferenceStations.Where(x => x.GetReferenceStationRecordName() == referenceStationRecordName);
            if (referenceRecords != null && referenceRecords.Count() > 0)
            {
                var referenceRecord = referenceRecords.ElementAt(0);
                // Compares by record name with the base last written; a point using the same base
                // as the previous one emits nothing here and reuses the earlier records.
                if (dataEnvironmentApplied.ReferenceStationRecord == null
                    || dataEnvironmentApplied.ReferenceStationRecord.GetReferenceStationRecordName() != referenceStationRecordName)
                {
                    //1.Base
                    //GPS RTKControlPoint MSM 写$Base; 非GPS RTKControlPoint MSM 匹配时间; Invert转译1KM写$Base

                    //Base Point
                    {
                        Dictionary<string, string> basePointAttr = new Dictionary<string, string>();
                        Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                            (new JxlNodeHeader()
                            {
                                NodeName = JXLTag.kJXLTagPointRecord,
                                Index = index.ToString("x8"),
                                TimeStamp = referenceRecord.TimeStamp.ToString("s")
                            }, basePointAttr);

                        //转译为Invert1KM的格式
                        referenceRecord.Name = "$Base" + index;

                        basePointAttr.Add("Name", referenceRecord.Name);
                        basePointAttr.Add("Code", referenceRecord.Code);
                        basePointAttr.Add("Description1", "BaseSetup");

                        basePointAttr.Add("Method", "FromBase");
                        basePointAttr.Add("SurveyMethod", "KeyedIn");
                        basePointAttr.Add("Classification", "Normal");
                        basePointAttr.Add(JXLTag.kJXLTagDeleted, false.ToString().ToLower());
                        // Invariant culture keeps the decimal separator a dot whatever the device
                        // culture.
                        basePointAttr.Add("WGS84.Latitude", referenceRecord.Latitude.ToString(CultureInfo.InvariantCulture));
                        basePointAttr.Add("WGS84.Longitude", referenceRecord.Longtitude.ToString(CultureInfo.InvariantCulture));
                        basePointAttr.Add("WGS84.Height", referenceRecord.Height.ToString(CultureInfo.InvariantCulture));
                        jxl_attrs.Add(pair);
                        index++;
                    }

                    //Antenna
                    {
                        Dictionary<string, string> antennaAttr = new Dictionary<string, string>();
                        Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                            (new JxlNodeHeader()
                            {
                                NodeName = JXLTag.kJXLTagGPSEquipmentRecord,
                                Index = index.ToString("x8"),
                                TimeStamp = referenceRecord.TimeStamp.ToString("s")
                            }, antennaAttr);

                        //Base作为一个点，其receiver和antenna全部写匹配

                        antennaAttr.Add("ReceiverType", string.Empty);
                        antennaAttr.Add("ReceiverSerialNumber", string.Empty);
                        antennaAttr.Add("ReceiverFirmwareVersion", string.Empty);

                        string baseAntennaRecordName = GetValueFromDict(attrs, PointAttribute.BaseAntennaRecordName, "");
                        var baseAntennaRecords = dataEnvironment.BaseAntennaRecords.Where(x => x.GetAntennaRecordName() == baseAntennaRecordName);
                        // For a matched base antenna, blanks are replaced with defaults: an empty
                        // type becomes "Unknown Broadcast", an empty or "-1" number becomes "0",
                        // an empty method becomes "0", and zero offsets are written as "0.0000".
                        if (baseAntennaRecords != null && baseAntennaRecords.Count() > 0)
                        {
                            var baseAntennaRecord = baseAntennaRecords.ElementAt(0);
                            antennaAttr.Add("AntennaType", string.IsNullOrWhiteSpace(baseAntennaRecord.AntennaType) ? "Unknown Broadcast" : baseAntennaRecord.AntennaType);
                            antennaAttr.Add("AntennaSerialNumber", string.IsNullOrWhiteSpace(baseAntennaRecord.AntennaSerialNumber) ? string.Empty : baseAntennaRecord.AntennaSerialNumber);
                            antennaAttr.Add("AntennaNumber", string.IsNullOrWhiteSpace(baseAntennaRecord.AntennaNumber) || baseAntennaRecord.AntennaNumber == "-1" ? "0" : baseAntennaRecord.AntennaNumber);
                            antennaAttr.Add("AntennaMeasurementMethod", string.Empty);
                            antennaAttr.Add("AntennaMethod", string.IsNullOrWhiteSpace(baseAntennaRecord.AntennaMethod) ? "0" : baseAntennaRecord.AntennaMethod);
                            antennaAttr.Add("AntennaTapeAdjustment", baseAntennaRecord.AntennaTapeAdjustment.Equals(0) ? "0.0000" : baseAntennaRecord.AntennaTapeAdjustment.ToString(CultureInfo.InvariantCulture));
                            antennaAttr.Add("AntennaHorizontalOffset", baseAntennaRecord.AntennaHorizontalOffset.Equals(0) ? "0.0000" : baseAntennaRecord.AntennaHorizontalOffset.ToString(CultureInfo.InvariantCulture));
                            antennaAttr.Add("AntennaVerticalOffset", baseAntennaRecord.AntennaVerticalOffset.Equals(0) ? "0.0000" : baseAntennaRecord.AntennaVerticalOffset.ToString(CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            // No matching base antenna record: every antenna field gets the same
                            // defaults used for blank values above.
                            antennaAttr.Add("AntennaType", "Unknown Broadcast");
                            antennaAttr.Add("AntennaSerialNumber", string.Empty);
                            antennaAttr.Add("AntennaNumber", "0");
                            antennaAttr.Add("AntennaMeasurementMethod", string.Empty);
                            antennaAttr.Add("AntennaMethod", "0");
                            antennaAttr.Add("AntennaTapeAdjustment", "0.0000");
                            antennaAttr.Add("AntennaHorizontalOffset", "0.0000");
                            antennaAttr.Add("AntennaVerticalOffset", "0.0000");
                        }

                        jxl_attrs.Add(pair);
                        index++;
                    }

                    //AntennaRecord
                    {
                        Dictionary<string, string> antennaRecordAttr = new Dictionary<string, string>();
                        Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                            (new JxlNodeHeader()
                            {
                                NodeName = JXLTag.kJXLTagAntennaRecord,
                                Index = index.ToString("x8"),
                                TimeStamp = referenceRecord.TimeStamp.ToString("s")
                            }, antennaRecordAttr);
                        //Base作为一个点，其receiver和antenna全部写匹配

                        antennaRecordAttr.Add("MeasuredHeight", referenceRecord.AntennaHeight.ToString(CultureInfo.InvariantCulture));
                        antennaRecordAttr.Add("MeasurementType", "Corrected");
                        // Points back to the equipment record written just before, at index - 1.
                        antennaRecordAttr.Add("GPSEquipmentID", (index - 1).ToString("x8", CultureInfo.InvariantCulture));
                        antennaRecordAttr.Add("ReducedHeight", referenceRecord.AntennaHeight.ToString(CultureInfo.InvariantCulture));

                        jxl_attrs.Add(pair);
                        index++;
                    }

                    //ReferenceRecord
                    {
                        Dictionary<string, string> referenceRecordAttr = new Dictionary<string, string>();
                        Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                            (new JxlNodeHeader()
                            {
                                NodeName = JXLTag.kJXLTagReferenceRecord,
                                Index = index.ToString("x8"),
                                TimeStamp = referenceRecord.TimeStamp.ToString("s")
                            }, referenceRecordAttr);
                        //Base作为一个点，其receiver和antenna全部写匹配

                        referenceRecordAttr.Add("PointName", referenceRecord.Name);
                        // index - 1 is the antenna record written just before; this record itself
                        // is not followed by an increment inside its block.
                        referenceRecordAttr.Add("AntennaID", (index - 1).ToString("x8", CultureInfo.InvariantCulture));

                        jxl_attrs.Add(pair);
                    }
                    // The reference record's index is stored and the base is marked applied before
                    // index moves on, so later GPS points compare against it and read its Name.
                    referenceRecord.Index = index;
                    dataEnvironmentApplied.ReferenceStationRecord = referenceRecord;
                    index++;
                }
            }

            //2.把该点的DeltaPosition从rec中获取，将当前点相应的wgs84写入index中
            //发送到相应的数据区
            string receiverRecordName = GetValueFromDict(attrs, PointAttribute.ReceiverRecordName, "");
            var receiverRecords = dataEnvironment.ReceiverRecords.Where(x => x.ReceiverSerialNumber == receiverRecordName);
            string antennaRecordName = GetValueFromDict(attrs, PointAttribute.AntennaRecordName, "");
            var antennaRecords = dataEnvironment.AntennaRecords.Where(x => x.GetAntennaRecordName() == antennaRecordName);
            if (receiverRecords != null && receiverRecords.Count() > 0
                && antennaRecords != null && antennaRecords.Count() > 0)
            {
                var receiverRecord = receiverRecords.ElementAt(0);
                var antennaRecord = antennaRecords.ElementAt(0);
                // Only the antenna name decides whether the rover pair is written again; a point
                // with the same antenna name writes nothing here.
                if (dataEnvironmentApplied.AntennaRecord == null
                    || dataEnvironmentApplied.AntennaRecord.GetAntennaRecordName() != antennaRecordName)
                {
                    //1.1 GPSEquipmentRecord
                    {
                        Dictionary<string, string> antennaAttr = new Dictionary<string, string>();
                        Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                            (new JxlNodeHeader()
                            {
                                NodeName = JXLTag.kJXLTagGPSEquipmentRecord,
                                Index = index.ToString("x8"),
                                TimeStamp = receiverRecord.TimeStamp.ToString("s")
                            }, antennaAttr);
                        //Base作为一个点，其receiver和antenna全部写匹配

                        antennaAttr.Add("ReceiverType", receiverRecord.ReceiverType);
                        antennaAttr.Add("ReceiverSerialNumber", receiverRecord.ReceiverSerialNumber);
                        antennaAttr.Add("ReceiverFirmwareVersion", receiverRecord.ReceiverFirmwareVersion);

                        antennaAttr.Add("AntennaType", antennaRecord.AntennaType);
                        antennaAttr.Add("AntennaSerialNumber", antennaRecord.AntennaSerialNumber);
                        antennaAttr.Add("AntennaNumber", antennaRecord.AntennaNumber);
                        antennaAttr.Add("AntennaMeasurementMethod", antennaRecord.AntennaMeasurementMethod);
                        antennaAttr.Add("AntennaMethod", antennaRecord.AntennaMethod);
                        antennaAttr.Add("AntennaTapeAdjustment", antennaRecord.AntennaTapeAdjustment.ToString(CultureInfo.InvariantCulture));
                        antennaAttr.Add("AntennaHorizontalOffset", antennaRecord.AntennaHorizontalOffset.ToString(CultureInfo.InvariantCulture));
                        antennaAttr.Add("AntennaVerticalOffset", antennaRecord.AntennaVerticalOffset.ToString(CultureInfo.InvariantCulture));

                        jxl_attrs.Add(pair);
                        // The receiver's index is stored so the antenna record below can name its
                        // equipment record through the applied receiver.
                        receiverRecord.Index = index;
                        dataEnvironmentApplied.ReceiverRecord = receiverRecord;
                        index++;
                    }

                    //1.2 AntennaRecord
                    {
                        Dictionary<string, string> antennaRecordAttr = new Dictionary<string, string>();
                        Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                            (new JxlNodeHeader()
                            {
                                NodeName = JXLTag.kJXLTagAntennaRecord,
                                Index = index.ToString("x8"),
                                TimeStamp = antennaRecord.TimeStamp.ToString("s")
                            }, antennaRecordAttr);

                        //$Base‘写匹配GPS时间的static mode
                        antennaRecordAttr.Add("MeasuredHeight", antennaRecord.MeasureHeight.ToString(CultureInfo.InvariantCulture));
                        antennaRecordAttr.Add("MeasurementType", "Raw");
                        // Reads the receiver index set just above, e.g. equipment at 12 gives
                        // GPSEquipmentID 0000000c for the antenna record at 13.
                        antennaRecordAttr.Add("GPSEquipmentID", dataEnvironmentApplied.ReceiverRecord.Index.ToString("x8", CultureInfo.InvariantCulture));
                        antennaRecordAttr.Add("ReducedHeight", antennaRecord.ReducedHeight.ToString(CultureInfo.InvariantCulture));

                        jxl_attrs.Add(pair);
                        // The point record's AntennaID field later reads this stored index.
                        antennaRecord.Index = index;
                        dataEnvironmentApplied.AntennaRecord = antennaRecord;
                        index++;
                    }
                }
            }
        }
        /// <summary>
        /// Resection writes the instrument and then a fully repeated resection station setup; every
        /// other total-station point writes instrument, station and target, each only when changed.
        /// </summary>
        private void FormatFieldBookTotalStation(Dictionary<string, string> attrs, List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs, 
            DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, PointCreationType creationType, ref int index)
        {
            if (creationType == PointCreationType.Resection)
            {
                FormatFieldBookTotalStation_TotalStationRecord(attrs, jxl_attrs, dataEnvironment, dataEnvironmentApplied, true, ref index);
                FormatFieldBookTotalStation_StationRecordResection(attrs, jxl_attrs,
                           dataEnvironment, dataEnvironmentApplied, ref index);
            }
            else
            {
                FormatFieldBookTotalStation_TotalStationRecord(attrs, jxl_attrs, dataEnvironment, dataEnvironmentApplied, false, ref index);
                FormatFieldBookTotalStation_StationRecord(attrs, jxl_attrs,
                    dataEnvironment, dataEnvironmentApplied, ref index);
                FormatFieldBookTotalStation_TargetRecord(attrs, jxl_attrs,
                    dataEnvironment, dataEnvironmentApplied, ref index);
            }
        }
        /// <summary>
        /// Looks up the instrument by serial number and writes nothing when none matches.
        /// </summary>
        private void FormatFieldBookTotalStation_TotalStationRecord(Dictionary<string, string> attrs, List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs,
            DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, bool isResection, ref int index)
        {
            //InstrumentRecord 采集软件仪器增加不同文件夹里记录。
            //1.若该仪器转单次时只记录一次，在当前点作点分类的地方匹配当前仪器信息
            //2.若该仪器多次转动，若建完站没再转动的第一个点会在该点里记录一遍，
            //1）.对于该点，匹配的方法相同但序列号后加“-”和下一个编号定义为该点新转动后的同一仪器
            //2）.对于其他建站没再转动的点，仍然变回原始名字
            //3.此处系采集软件仪器增打新文件的写法 对与模板数据，按照上述1，2定义后续打点时生成的RecordID可能等于当前ID
            //如果出现这种情况更改更改打点仪器，会在客户端DB里生成两条记录，但系统会鉴别
            //此处针对TargetRecord

            string totalStationRecordName = GetValueFromDict(attrs, PointAttribute.TotalStationRecordName, "");
            var totalStationRecords = dataEnvironment.TotalStationRecords.Where(x => x.SerialNumber == totalStationRecordName);
            if (totalStationRecords != null && totalStationRecords.Count() > 0)
            {
                var totalStationRecord = totalStationRecords.ElementAt(0);

                // Resection always writes the instrument and advances index, but neither stores
                // its Index nor marks it applied, so the next non-resection point compares against
                // the previous applied instrument.
                if (isResection)
                {
                    WriteTotalStationRecordContent(jxl_attrs, totalStationRecord, ref index);
                    index++;
                }
                else if (dataEnvironmentApplied.TotalStationRecord == null
                         || dataEnvironmentApplied.TotalStationRecord.SerialNumber != totalStationRecordName)
                {
                    // The instrument is written only when its serial differs from the last applied
                    // one; the stored Index is what a later station record uses as InstrumentID.
                    WriteTotalStationRecordContent(jxl_attrs, totalStationRecord, ref index);
                    totalStationRecord.Index = index;
                    dataEnvironmentApplied.TotalStationRecord = totalStationRecord;
                    index++;
                }
            } 
        }
        /// <summary>
        /// Writes one instrument record at the current index without advancing it; both callers
        /// increment afterwards. Apart from type, model, refractive index and carrier wavelength,
        /// all fields are fixed defaults or empty.
        /// </summary>
        private void WriteTotalStationRecordContent(List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs, TotalStationRecord totalStationRecord, ref int index)
        {
            Dictionary<string, string> instrumentAttr = new Dictionary<string, string>();
            Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                (new JxlNodeHeader()
                {
                    NodeName = JXLTag.kJXLTagInstrumentRecord,
                    Index = index.ToString("x8"),
                    TimeStamp = totalStationRecord.TimeStamp.ToString("s")
                }, instrumentAttr);

            instrumentAttr.Add("Type", totalStationRecord.Type);
            instrumentAttr.Add("Model", totalStationRecord.Model);
            instrumentAttr.Add("RefractiveIndex", totalStationRecord.RefractiveIndex.ToString(CultureInfo.InvariantCulture));
            instrumentAttr.Add("CarrierWavelength", totalStationRecord.CarrierWavelength.ToString(CultureInfo.InvariantCulture));

            instrumentAttr.Add("EDMMeasurementMode", "Default");
            instrumentAttr.Add("SetHorizontalCircleMode", "DoNothing");
            instrumentAttr.Add("Servo", "NoServo");
            instrumentAttr.Add("AnglesOnlyRate", string.Empty);
            instrumentAttr.Add("TurnToZero", false.ToString().ToLower());
            instrumentAttr.Add("AverageMeasurements", "1");
            instrumentAttr.Add("HorizontalAnglePrecision", string.Empty);
            instrumentAttr.Add("VerticalAnglePrecision", string.Empty);
            instrumentAttr.Add("EDMPrecision", string.Empty);
            instrumentAttr.Add("EDMppm", string.Empty);
            instrumentAttr.Add("InstrumentPrecisionsSource", string.Empty);
            instrumentAttr.Add("CenteringError", string.Empty);

            jxl_attrs.Add(pair);
        }
        /// <summary>
        /// Always writes the full resection setup, with no applied check. Starting at k, the
        /// atmosphere record is k, the station is k+1 with InstrumentID k-1 and AtmosphereID k, and
        /// the back bearing is k+2 with StationRecordID k+1. The backsights then receive k+1 and
        /// k+2 as stationIndex and backbearingIndex. This setup never marks a station as applied.
        /// </summary>
        private void FormatFieldBookTotalStation_StationRecordResection(Dictionary<string, string> attrs, List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs,
            DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, ref int index)
        {
            //其的index为点记录的个数（out point+ 零方向+ inst height）
            //StationRecord里的StationName可以放最后一个点的名字
            //Station Record 内容匹配采集软件
            string stationRecordName = GetValueFromDict(attrs, PointAttribute.StationRecordName, "");
            var stationRecords = dataEnvironment.StationRecords.Where(x => x.GetStationRecordName() == stationRecordName);
            if (stationRecords != null && stationRecords.Count() > 0)
            {
                var stationRecord = stationRecords.ElementAt(0);
                WriteAtmosphereRecordContent(jxl_attrs, stationRecord, ref index);
                index++;
                WriteStationRecordContent(jxl_attrs, stationRecord,
                    dataEnvironmentApplied, true, ref index);
                index++;
                WriteBackBearingRecordContent(jxl_attrs, stationRecord, true, ref index);
                index++;

                FormatFieldBookTotalStation_StationRecord_Backsights_Resection(attrs, jxl_attrs,
                    dataEnvironment, dataEnvironmentApplied, index - 2, index - 1, ref index, stationRecord);
            }
        }
        /// <summary>
        /// Runs only when the station name differs from the last applied one. Starting at s, the
        /// atmosphere record is s and the station is s+1, whose Index is stored. For KnownAzimuth,
        /// a backsight control point follows at s+2. The back bearing comes next, its index stored
        /// as BackBearingIndex, and then the backsight records.
        /// </summary>
        private void FormatFieldBookTotalStation_StationRecord(Dictionary<string, string> attrs, List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs,
            DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, ref int index)
        {
            //1.测量作业开始不变仪器，切换到另外一个站时
            //1）发
            //2）发StationRecord
            //（1）LocalAtmosphereRecord 对应Theodolite
            //（2）StationRecord 对应  Method
            //（3）BackBearingRecord 对应 SurveyMethod +
            //（4）PointRecord对应定向点
            //（5）TargetRecord对应Backsight
            //3）发该测站的测点
            string stationRecordName = GetValueFromDict(attrs, PointAttribute.StationRecordName, "");
            var stationRecords = dataEnvironment.StationRecords.Where(x => x.GetStationRecordName() == stationRecordName);
            if (stationRecords != null && stationRecords.Count() > 0)
            {
                var stationRecord = stationRecords.ElementAt(0);

                if (dataEnvironmentApplied.StationRecord == null
                    || dataEnvironmentApplied.StationRecord.GetStationRecordName() != stationRecordName)
                {
                    WriteAtmosphereRecordContent(jxl_attrs, stationRecord, ref index);
                    index++;

                    // Non-resection station records read the applied total-station record's Index
                    // as InstrumentID, so an instrument must have been applied earlier in this
                    // export.
                    WriteStationRecordContent(jxl_attrs, stationRecord,
                        dataEnvironmentApplied, false, ref index);
                    stationRecord.Index = index;
                    index++;

                    if (stationRecord.StationSetupType == StationSetupType.KnownAzimuth)
                    {
                        WriteBacksightPointRecordKnownAzimuthContent(jxl_attrs, stationRecord, ref index);
                    }

                    WriteBackBearingRecordContent(jxl_attrs, stationRecord, false, ref index);
                    stationRecord.BackBearingIndex = index;
                    // Marked applied before the backsights are written, because those records read
                    // StationID and BackBearingID from dataEnvironmentApplied.StationRecord.
                    dataEnvironmentApplied.StationRecord = stationRecord;
                    index++;

                    FormatFieldBookTotalStation_StationRecord_Backsights(attrs, jxl_attrs,
                        dataEnvironment, dataEnvironmentApplied, ref index, stationRecord);
                }
            }
        }
        /// <summary>
        /// Writes the atmosphere record at the current index without advancing it. Booleans are
        /// lower-cased to "true"/"false", and the input method and PPM flag are fixed values.
        /// </summary>
        private void WriteAtmosphereRecordContent(List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs, StationRecord stationRecord, ref int index)
        {
            Dictionary<string, string> localAtmosphereAttr = new Dictionary<string, string>();
            Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                (new JxlNodeHeader()
                {
                    NodeName = JXLTag.kJXLTagAtmosphereRecord,
                    Index = index.ToString("x8"),
                    TimeStamp = stationRecord.TimeStamp.ToString("s")
                }, localAtmosphereAttr);

            localAtmosphereAttr.Add("Pressure", stationRecord.Pressure.ToString(CultureInfo.InvariantCulture));
            localAtmosphereAttr.Add("Temperature", stationRecord.Temperature.ToString(CultureInfo.InvariantCulture));
            localAtmosphereAttr.Add("PPM", stationRecord.PPM.ToString(CultureInfo.InvariantCulture));


            localAtmosphereAttr.Add("ApplyEarthCurvatureCorrection", stationRecord.ApplyEarthCurvatureCorrection.ToString().ToLower());
            localAtmosphereAttr.Add("ApplyRefractionCorrection", stationRecord.ApplyRefractionCorrection.ToString().ToLower());

            localAtmosphereAttr.Add("RefractionCoefficient", stationRecord.RefractionCoefficient.ToString(CultureInfo.InvariantCulture));


            localAtmosphereAttr.Add("PressureInputMethod", "KeyedIn");
            localAtmosphereAttr.Add("ApplyPPMToRawDistances", "false");
            jxl_attrs.Add(pair);
        }
        /// <summary>
        /// Does not advance index. AtmosphereID is always index - 1, the atmosphere record written
        /// just before. InstrumentID is index - 2 for resection, or the applied instrument's Index
        /// otherwise.
        /// </summary>
        private void WriteStationRecordContent(List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs, StationRecord stationRecord,
            DataEnvironmentApplied dataEnvironmentApplied, bool isResection, ref int index)
        {
            Dictionary<string, string> stationAttr = new Dictionary<string, string>();
            Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                (new JxlNodeHeader()
                {
                    NodeName = JXLTag.kJXLTagStationRecord,
                    Index = index.ToString("x8"),
                    TimeStamp = stationRecord.TimeStamp.ToString("s")
                }, stationAttr);

            stationAttr.Add("StationName", stationRecord.StationName);
            stationAttr.Add("TheodoliteHeight", stationRecord.TheodoliteHeight.ToString(CultureInfo.InvariantCulture));

            // The raw theodolite height repeats TheodoliteHeight as a true height with zero
            // offsets.
            stationAttr.Add("RawTheodoliteHeight.MeasurementMethod", "TrueHeight");
            stationAttr.Add("RawTheodoliteHeight.MeasuredHeight", stationRecord.TheodoliteHeight.ToString(CultureInfo.InvariantCulture));
            stationAttr.Add("RawTheodoliteHeight.HorizontalOffset", "0.0000");
            stationAttr.Add("RawTheodoliteHeight.VerticalOffset", "0.0000");

            stationAttr.Add("InstrumentID", isResection ? (index - 2).ToString("x8", CultureInfo.InvariantCulture) : dataEnvironmentApplied.TotalStationRecord.Index.ToString("x8", CultureInfo.InvariantCulture));
            stationAttr.Add("AtmosphereID", (index - 1).ToString("x8", CultureInfo.InvariantCulture));

            stationAttr.Add("NumberOfBacksightMeasurements", "1");
            stationAttr.Add("NumberOfBacksightPoints", "1");

            stationAttr.Add("ScaleFactor", stationRecord.ScaleFactor.ToString(CultureInfo.InvariantCulture));
            stationAttr.Add("ScaleType", "Free");
            stationAttr.Add("ScaleFactorStandardError", string.Empty);
            stationAttr.Add("StationType", isResection ? "StandardResection" : "StationSetup");

            jxl_attrs.Add(pair);
        }
        /// <summary>
        /// Unlike the other Write helpers, this one advances index itself, so its caller moves
        /// straight on to the back bearing.
        /// </summary>
        private void WriteBacksightPointRecordKnownAzimuthContent(List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs, StationRecord stationRecord, ref int index)
        {
            //If Method = KnownAzimuth then add backsight as a control point

            Dictionary<string, string> pointRecordAttr = new Dictionary<string, string>();
            Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
            (new JxlNodeHeader()
            {
                NodeName = JXLTag.kJXLTagPointRecord,
                Index = index.ToString("x8"),
                TimeStamp = stationRecord.TimeStamp.ToString("s")
            }, pointRecordAttr);

            pointRecordAttr.Add("Name", stationRecord.BacksightName);
            pointRecordAttr.Add("Code", stationRecord.BacksightCode);
            pointRecordAttr.Add("Method", stationRecord.Method);
            pointRecordAttr.Add("SurveyMethod", stationRecord.SurveyMethod);
            pointRecordAttr.Add("Classification", "Normal");

            pointRecordAttr.Add(JXLTag.kJXLTagDeleted, false.ToString().ToLower());
            pointRecordAttr.Add("SourcePoint", stationRecord.StationName);
            pointRecordAttr.Add("Azimuth", stationRecord.Azimuth.ToString(CultureInfo.InvariantCulture));
            pointRecordAttr.Add("AzimuthType", "Grid");

            jxl_attrs.Add(pair);
            index++;
        }
        /// <summary>
        /// Does not advance index. For resection, StationRecordID is index - 1, the station record
        /// just before; otherwise it is the stationRecord.Index stored by the caller.
        /// </summary>
        private void WriteBackBearingRecordContent(List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs, StationRecord stationRecord, bool isResection, ref int index)
        {
            Dictionary<string, string> backBearingAttr = new Dictionary<string, string>();
            Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                (new JxlNodeHeader()
                {
                    NodeName = JXLTag.kJXLTagBackBearingRecord,
                    Index = index.ToString("x8"),
                    TimeStamp = stationRecord.TimeStamp.ToString("s")
                }, backBearingAttr);

            backBearingAttr.Add("StationRecordID", isResection ? (index - 1).ToString("x8", CultureInfo.InvariantCulture) : stationRecord.Index.ToString("x8", CultureInfo.InvariantCulture));
            backBearingAttr.Add("Station", stationRecord.StationName);
            backBearingAttr.Add("BackSight", stationRecord.BacksightName);
            backBearingAttr.Add("Face1HorizontalCircle", stationRecord.Face1HorizontalCircle.ToString(CultureInfo.InvariantCulture));
            backBearingAttr.Add("Face2HorizontalCircle", string.Empty);
            backBearingAttr.Add("OrientationCorrection", string.Empty);
            backBearingAttr.Add("OrientationCorrectionStandardError", string.Empty);
            
            jxl_attrs.Add(pair);
        }
        /// <summary>
        /// For setups other than Resection, writes a backsight target record and then the backsight
        /// point record; KnownAzimuth setups add a second target record and a Check point record.
        /// None of these target records updates dataEnvironmentApplied.TargetRecord.
        /// </summary>
        private void FormatFieldBookTotalStation_StationRecord_Backsights(Dictionary<string, string> attrs, List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs,
            DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, ref int index, StationRecord stationRecord)
        {
            //BackSight Target Record

            if (stationRecord.StationSetupType != StationSetupType.Resection)
            {
                // The target is found by the station's TargetRecordName; when none matches, no
                // target record is written and index stays put.
                var targetRecords = dataEnvironment.TargetRecords.Where(x => x.GetTargetRecordName() == stationRecord.TargetRecordName);
                if (targetRecords != null && targetRecords.Count() > 0)
                {
                    var targetRecord = targetRecords.ElementAt(0);
                    Dictionary<string, string> targetRecordAttr = new Dictionary<string, string>();
                    Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                        (new JxlNodeHeader()
                        {
                            NodeName = JXLTag.kJXLTagTargetRecord,
                            Index = index.ToString("x8"),
                            TimeStamp = targetRecord.TimeStamp.ToString("s")
                        }, targetRecordAttr);

                    targetRecordAttr.Add("PrismType", targetRecord.PrismType);
                    targetRecordAttr.Add("PrismConstant", targetRecord.PrismConstant.ToString(CultureInfo.InvariantCulture));
                    targetRecordAttr.Add("TargetHeight", targetRecord.TargetHeight.ToString(CultureInfo.InvariantCulture));

                    targetRecordAttr.Add("RawTargetHeight.MeasurementMethod", "TrueHeight");
                    targetRecordAttr.Add("RawTargetHeight.MeasuredHeight", targetRecord.TargetHeight.ToString(CultureInfo.InvariantCulture));
                    targetRecordAttr.Add("RawTargetHeight.HorizontalOffset", "0.0000");
                    targetRecordAttr.Add("RawTargetHeight.VerticalOffset", "0.0000");

                    jxl_attrs.Add(pair);
                    index++;
                }
            }


            //Backsight PointRecord
            {
                Dictionary<string, string> pointRecordAttr = new Dictionary<string, string>();
                Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                    (new JxlNodeHeader()
                    {
                        NodeName = JXLTag.kJXLTagPointRecord,
                        Index = index.ToString("x8"),
                        TimeStamp = stationRecord.TimeStamp.ToString("s")
                    }, pointRecordAttr);

                pointRecordAttr.Add("Name", stationRecord.BacksightName);
                pointRecordAttr.Add("Code", stationRecord.BacksightCode);
                // The backsight is written as an AngleOnly observation with BackSight
                // classification and is always marked Face1.
                pointRecordAttr.Add("Method", "AngleOnly");
                pointRecordAttr.Add("SurveyMethod", stationRecord.SurveyMethod);
                pointRecordAttr.Add("Classification", "BackSight");

                pointRecordAttr.Add(JXLTag.kJXLTagDeleted, false.ToString().ToLower());

                pointRecordAttr.Add("Circle.HorizontalCircle", stationRecord.HorizontalCircle.ToString(CultureInfo.InvariantCulture));
                pointRecordAttr.Add("Circle.VerticalCircle", stationRecord.VerticalCircle.ToString(CultureInfo.InvariantCulture));
                pointRecordAttr.Add("Circle.EDMDistance", stationRecord.SlopDistance.ToString(CultureInfo.InvariantCulture));
                pointRecordAttr.Add("Circle.Face", GetFaceType(FaceType.Face1.ToString()));
                pointRecordAttr.Add("Circle.HorizontalCircleStandardError", string.Empty);
                pointRecordAttr.Add("Circle.VerticalCircleStandardError", string.Empty);
                pointRecordAttr.Add("Circle.EDMDistanceStandardError", string.Empty);

                pointRecordAttr.Add("StationID", dataEnvironmentApplied.StationRecord.Index.ToString("x8", CultureInfo.InvariantCulture));
                pointRecordAttr.Add("BackBearingID", dataEnvironmentApplied.StationRecord.BackBearingIndex.ToString("x8", CultureInfo.InvariantCulture));
                // For non-Resection setups, TargetID is index - 1, the record written just before;
                // for a Resection setup type, it uses the last applied target's Index.
                pointRecordAttr.Add("TargetID", stationRecord.StationSetupType !=StationSetupType.Resection ? (index - 1).ToString("x8", CultureInfo.InvariantCulture) : dataEnvironmentApplied.TargetRecord.Index.ToString("x8", CultureInfo.InvariantCulture));
            

                jxl_attrs.Add(pair);
                index++;
            }

            // KnownAzimuth repeats the target record so the Check point below can name it as index
            // - 1.
            if (stationRecord.StationSetupType == StationSetupType.KnownAzimuth)
            {
                var targetRecords = dataEnvironment.TargetRecords.Where(x => x.GetTargetRecordName() == stationRecord.TargetRecordName);
                if (targetRecords != null && targetRecords.Count() > 0)
                {
                    var targetRecord = targetRecords.ElementAt(0);
                    Dictionary<string, string> targetRecordAttr = new Dictionary<string, string>();
                    Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                        (new JxlNodeHeader()
                        {
                            NodeName = JXLTag.kJXLTagTargetRecord,
                            Index = index.ToString("x8"),
                            TimeStamp = targetRecord.TimeStamp.ToString("s")
                        }, targetRecordAttr);

                    targetRecordAttr.Add("PrismType", targetRecord.PrismType);
                    targetRecordAttr.Add("PrismConstant", targetRecord.PrismConstant.ToString(CultureInfo.InvariantCulture));
                    targetRecordAttr.Add("TargetHeight", targetRecord.TargetHeight.ToString(CultureInfo.InvariantCulture));

                    targetRecordAttr.Add("RawTargetHeight.MeasurementMethod", "TrueHeight");
                    targetRecordAttr.Add("RawTargetHeight.MeasuredHeight", targetRecord.TargetHeight.ToString(CultureInfo.InvariantCulture));
                    targetRecordAttr.Add("RawTargetHeight.HorizontalOffset", "0.0000");
                    targetRecordAttr.Add("RawTargetHeight.VerticalOffset", "0.0000");

                    jxl_attrs.Add(pair);
                    index++;
                }
            }

            //Check PointRecord
            if (stationRecord.StationSetupType == StationSetupType.KnownAzimuth)
            {
                Dictionary<string, string> pointRecordAttr = new Dictionary<string, string>();
                Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                    (new JxlNodeHeader()
                    {
                        NodeName = JXLTag.kJXLTagPointRecord,
                        Index = index.ToString("x8"),
                        TimeStamp = stationRecord.TimeStamp.ToString("s")
                    }, pointRecordAttr);

                pointRecordAttr.Add("Name", stationRecord.BacksightName);
                pointRecordAttr.Add("Code", stationRecord.BacksightCode);
                pointRecordAttr.Add("Method", "DirectReading");
                pointRecordAttr.Add("SurveyMethod", stationRecord.SurveyMethod);
                pointRecordAttr.Add("Classification", "Check");

                pointRecordAttr.Add(JXLTag.kJXLTagDeleted, false.ToString().ToLower());

                pointRecordAttr.Add("Circle.HorizontalCircle", stationRecord.HorizontalCircle.ToString(CultureInfo.InvariantCulture));
                pointRecordAttr.Add("Circle.VerticalCircle", stationRecord.VerticalCircle.ToString(CultureInfo.InvariantCulture));
                pointRecordAttr.Add("Circle.EDMDistance", stationRecord.SlopDistance.ToString(CultureInfo.InvariantCulture));
                pointRecordAttr.Add("Circle.Face", GetFaceType(FaceType.Face1.ToString()));
                pointRecordAttr.Add("Circle.HorizontalCircleStandardError", string.Empty);
                pointRecordAttr.Add("Circle.VerticalCircleStandardError", string.Empty);
                pointRecordAttr.Add("Circle.EDMDistanceStandardError", string.Empty);

                pointRecordAttr.Add("StationID", dataEnvironmentApplied.StationRecord.Index.ToString("x8", CultureInfo.InvariantCulture));
                pointRecordAttr.Add("BackBearingID", dataEnvironmentApplied.StationRecord.BackBearingIndex.ToString("x8", CultureInfo.InvariantCulture));
                pointRecordAttr.Add("TargetID", (index - 1).ToString("x8", CultureInfo.InvariantCulture));

                jxl_attrs.Add(pair);
                index++;
            }
        }
        /// <summary>
        /// For each resection point, writes a target record only when its name differs from the
        /// last applied target, then a DirectReading backsight point. Each point record refers to
        /// the resection's station and back bearing by the indices passed in, and to the last
        /// applied target.
        /// </summary>
        private void FormatFieldBookTotalStation_StationRecord_Backsights_Resection
            (Dictionary<string, string> attrs, List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs,
            DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, int stationIndex, int backbearingIndex, ref int index, StationRecord stationRecord)
        {
            //BackSight Target Record

            foreach (var point in stationRecord.StationRecordResectionPoints)
            {
                //TargetRecord
                var targetRecords = dataEnvironment.TargetRecords.Where(x => x.GetTargetRecordName() == point.TargetRecordName);
                if (targetRecords != null && targetRecords.Count() > 0)
                {
                    var targetRecord = targetRecords.ElementAt(0);
                    // A repeated target name reuses the earlier target record, so consecutive
                    // resection points with one prism write a single target.
                    if (dataEnvironmentApplied.TargetRecord == null
                        || dataEnvironmentApplied.TargetRecord.GetTargetRecordName() != point.TargetRecordName)
                    {
                        Dictionary<string, string> targetRecordAttr = new Dictionary<string, string>();
                        Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                            (new JxlNodeHeader()
                            {
                                NodeName = JXLTag.kJXLTagTargetRecord,
                                Index = index.ToString("x8"),
                                TimeStamp = targetRecord.TimeStamp.ToString("s")
                            }, targetRecordAttr);

                        targetRecordAttr.Add("PrismType", targetRecord.PrismType);
                        targetRecordAttr.Add("PrismConstant", targetRecord.PrismConstant.ToString(CultureInfo.InvariantCulture));
                        targetRecordAttr.Add("TargetHeight", targetRecord.TargetHeight.ToString(CultureInfo.InvariantCulture));

                        targetRecordAttr.Add("RawTargetHeight.MeasurementMethod", "TrueHeight");
                        targetRecordAttr.Add("RawTargetHeight.MeasuredHeight", targetRecord.TargetHeight.ToString(CultureInfo.InvariantCulture));
                        targetRecordAttr.Add("RawTargetHeight.HorizontalOffset", "0.0000");
                        targetRecordAttr.Add("RawTargetHeight.VerticalOffset", "0.0000");

                        jxl_attrs.Add(pair);
                        targetRecord.Index = index;
                        dataEnvironmentApplied.TargetRecord = targetRecord;
                        index++;
                    }
                }

                //Backsight PointRecord
                //这个Backsight和后建的BacksightCode、BacksightCName文几乎一样，唯一的不同是它的 TargetRecord是
                //非resection的测点的Target
                Dictionary<string, string> pairtRecordAttr = new Dictionary<string, string>();
                Tuple<JxlNodeHeader, Dictionary<string, string>> pair2 = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                    (new JxlNodeHeader()
                    {
                        NodeName = JXLTag.kJXLTagPointRecord,
                        Index = index.ToString("x8"),
                        TimeStamp = stationRecord.TimeStamp.ToString("s")
                    }, pairtRecordAttr);

                pairtRecordAttr.Add("Name", point.BacksightName);
                pairtRecordAttr.Add("Code", point.BacksightCode);
                pairtRecordAttr.Add("Method", "DirectReading");
                pairtRecordAttr.Add("SurveyMethod", point.SurveyMethod);
                pairtRecordAttr.Add("Classification", "BackSight");

                pairtRecordAttr.Add(JXLTag.kJXLTagDeleted, false.ToString().ToLower());

                pairtRecordAttr.Add("Circle.HorizontalCircle", point.HorizontalCircle.ToString(CultureInfo.InvariantCulture));
                pairtRecordAttr.Add("Circle.VerticalCircle", point.VerticalCircle.ToString(CultureInfo.InvariantCulture));
                pairtRecordAttr.Add("Circle.EDMDistance", point.SlopDistance.ToString(CultureInfo.InvariantCulture));
                pairtRecordAttr.Add("Circle.Face", GetFaceType(FaceType.Face1.ToString()));
                pairtRecordAttr.Add("Circle.HorizontalCircleStandardError", string.Empty);
                pairtRecordAttr.Add("Circle.VerticalCircleStandardError", string.Empty);
                pairtRecordAttr.Add("Circle.EDMDistanceStandardError", string.Empty);

                pairtRecordAttr.Add("StationID", stationIndex.ToString("x8", CultureInfo.InvariantCulture));
                pairtRecordAttr.Add("BackBearingID", backbearingIndex.ToString("x8", CultureInfo.InvariantCulture));
                // Reads the applied target, so a target must have been applied either here or
                // earlier in the export.
                pairtRecordAttr.Add("TargetID", dataEnvironmentApplied.TargetRecord.Index.ToString("x8", CultureInfo.InvariantCulture));

                jxl_attrs.Add(pair2);
                index++;

            }
        }
        /// <summary>
        /// Writes the point's target record only when its name differs from the last applied
        /// target; the stored Index becomes the TargetID of this and later point records.
        /// </summary>
        private void FormatFieldBookTotalStation_TargetRecord(Dictionary<string, string> attrs, List<Tuple<JxlNodeHeader, Dictionary<string, string>>> jxl_attrs,
            DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, ref int index)
        {
            //发送到相应的数据区
            string targetRecordName = GetValueFromDict(attrs, PointAttribute.TargetRecordName, "");
            var targetRecords = dataEnvironment.TargetRecords.Where(x => x.GetTargetRecordName() == targetRecordName);
            if (targetRecords != null && targetRecords.Count() > 0)
            {
                var targetRecord = targetRecords.ElementAt(0);
                if (dataEnvironmentApplied.TargetRecord == null
                    || dataEnvironmentApplied.TargetRecord.GetTargetRecordName() != targetRecordName)
                {
                    Dictionary<string, string> targetRecordAttr = new Dictionary<string, string>();
                    Tuple<JxlNodeHeader, Dictionary<string, string>> pair = new Tuple<JxlNodeHeader, Dictionary<string, string>>
                        (new JxlNodeHeader()
                        {
                            NodeName = JXLTag.kJXLTagTargetRecord,
                            Index = index.ToString("x8"),
                            TimeStamp = targetRecord.TimeStamp.ToString("s")
                        }, targetRecordAttr);

                    targetRecordAttr.Add("PrismType", targetRecord.PrismType);
                    targetRecordAttr.Add("PrismConstant", targetRecord.PrismConstant.ToString(CultureInfo.InvariantCulture));
                    targetRecordAttr.Add("TargetHeight", targetRecord.TargetHeight.ToString(CultureInfo.InvariantCulture));

                    targetRecordAttr.Add("RawTargetHeight.MeasurementMethod", "TrueHeight");
                    targetRecordAttr.Add("RawTargetHeight.MeasuredHeight", targetRecord.TargetHeight.ToString(CultureInfo.InvariantCulture));
                    targetRecordAttr.Add("RawTargetHeight.HorizontalOffset", "0.0000");
                    targetRecordAttr.Add("RawTargetHeight.VerticalOffset", "0.0000");

                    jxl_attrs.Add(pair);
                    targetRecord.Index = index;
                    dataEnvironmentApplied.TargetRecord = targetRecord;
                    index++;
                }
            }
        }
        /// <summary>
        /// Solutions with a reference station get ECEF deltas and an RTK_Base name; other solutions
        /// get absolute ECEF values. Precision, DOP, satellite and variance-covariance fields are
        /// copied as stored text, with missing values written as empty strings.
        /// </summary>
        private void FormatFieldBookPointRecordGps(Dictionary<string, string> attrs, Dictionary<string, string> pointRecordAttr,
            DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, SolutionType st)
        {
            //point
            if (st.hasReferenceStation())
            {
                pointRecordAttr.Add("ECEFDeltas.DeltaX", GetValueFromDict(attrs, PointAttribute.ECEFDeltas_DeltaX, string.Empty));
                pointRecordAttr.Add("ECEFDeltas.DeltaY", GetValueFromDict(attrs, PointAttribute.ECEFDeltas_DeltaY, string.Empty));
                pointRecordAttr.Add("ECEFDeltas.DeltaZ", GetValueFromDict(attrs, PointAttribute.ECEFDeltas_DeltaZ, string.Empty));
            }
            else
            {
                pointRecordAttr.Add("ECEF.X", GetValueFromDict(attrs, PointAttribute.ECEFX, string.Empty));
                pointRecordAttr.Add("ECEF.Y", GetValueFromDict(attrs, PointAttribute.ECEFY, string.Empty));
                pointRecordAttr.Add("ECEF.Z", GetValueFromDict(attrs, PointAttribute.ECEFZ, string.Empty));
            }

            pointRecordAttr.Add("Precision.Horizontal", GetValueFromDict(attrs, PointAttribute.HPrecision, string.Empty));
            pointRecordAttr.Add("Precision.Vertical", GetValueFromDict(attrs, PointAttribute.VPrecision, string.Empty));

            pointRecordAttr.Add("QualityControl1.NumberOfSatellites", GetValueFromDict(attrs, PointAttribute.NumberOfSatellites, ""));
            pointRecordAttr.Add("QualityControl1.RelativeDOPs", false.ToString().ToLower());
            pointRecordAttr.Add("QualityControl1.PDOP", GetValueFromDict(attrs, PointAttribute.PDOP, ""));
            pointRecordAttr.Add("QualityControl1.HDOP", GetValueFromDict(attrs, PointAttribute.HDOP, ""));
            pointRecordAttr.Add("QualityControl1.VDOP", GetValueFromDict(attrs, PointAttribute.VDOP, ""));
            pointRecordAttr.Add("QualityControl1.RMS", GetValueFromDict(attrs, PointAttribute.RMS, ""));
            pointRecordAttr.Add("QualityControl1.NumberOfPositionsUsed", GetValueFromDict(attrs, PointAttribute.NumberOfPositionsUsed, ""));
            pointRecordAttr.Add("QualityControl1.HorizontalStandardDeviation", "");
            pointRecordAttr.Add("QualityControl1.VerticalStandardDeviation", "");

            DateTime dt;
            // Start and end times are parsed from yyyyMMddHHmmss text and converted to GPS week
            // and seconds; an unparsable value writes empty week and seconds fields instead of
            // failing.
            bool isStartTimeValid = DateTime.TryParseExact(GetValueFromDict(attrs, PointAttribute.DateTime, string.Empty), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
            if (isStartTimeValid)
            {
                int weekno, seconds;
                MiscMethods.DateTimeToGpsTime(dt, out weekno, out seconds);
                pointRecordAttr.Add("QualityControl1.StartTime.GPSWeek", weekno.ToString());
                pointRecordAttr.Add("QualityControl1.StartTime.Seconds", seconds.ToString());
            }
            else
            {
                pointRecordAttr.Add("QualityControl1.StartTime.GPSWeek", string.Empty);
                pointRecordAttr.Add("QualityControl1.StartTime.Seconds", string.Empty);
            }

            DateTime dt2;
            bool isEndTimeValid = DateTime.TryParseExact(GetValueFromDict(attrs, PointAttribute.DateTimeEnd, string.Empty), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt2);

            if (isEndTimeValid)
            {
                int weekno2, seconds2;
                MiscMethods.DateTimeToGpsTime(dt2, out weekno2, out seconds2);
                pointRecordAttr.Add("QualityControl1.EndTime.GPSWeek", weekno2.ToString());
                pointRecordAttr.Add("QualityControl1.EndTime.Seconds", seconds2.ToString());
            }
            else
            {
                pointRecordAttr.Add("QualityControl1.EndTime.GPSWeek", string.Empty);
                pointRecordAttr.Add("QualityControl1.EndTime.Seconds", string.Empty);
            }
            // Looked up under the literal key "QualityControl1.MonitorStatus", defaulting to
            // "NotMonitored" when absent.
            pointRecordAttr.Add("QualityControl1.MonitorStatus", GetValueFromDict(attrs, "QualityControl1.MonitorStatus", "NotMonitored"));

            // QualityControl2 repeats the satellite count read for QualityControl1.
            pointRecordAttr.Add("QualityControl2.NumberOfSatellites", GetValueFromDict(attrs, PointAttribute.NumberOfSatellites, ""));
            pointRecordAttr.Add("QualityControl2.ErrorScale", string.Empty);
            pointRecordAttr.Add("QualityControl2.VCVxx", GetValueFromDict(attrs, PointAttribute.VCVxx, ""));
            pointRecordAttr.Add("QualityControl2.VCVxy", GetValueFromDict(attrs, PointAttribute.VCVxy, ""));
            pointRecordAttr.Add("QualityControl2.VCVxz", GetValueFromDict(attrs, PointAttribute.VCVxz, ""));
            pointRecordAttr.Add("QualityControl2.VCVyy", GetValueFromDict(attrs, PointAttribute.VCVyy, ""));
            pointRecordAttr.Add("QualityControl2.VCVyz", GetValueFromDict(attrs, PointAttribute.VCVyz, ""));
            pointRecordAttr.Add("QualityControl2.VCVzz", GetValueFromDict(attrs, PointAttribute.VCVzz, ""));
            pointRecordAttr.Add("QualityControl2.UnitVariance", GetValueFromDict(attrs, PointAttribute.UnitVariance, ""));

            if (st.hasReferenceStation())
            {
                // The base name is the "$Base" name given when the base was written, or empty when
                // no base has been applied yet.
                pointRecordAttr.Add("RTK_Base", dataEnvironmentApplied.ReferenceStationRecord != null ? dataEnvironmentApplied.ReferenceStationRecord.Name : string.Empty);
            }

            // Refers to the rover antenna record written earlier, or stays empty when no antenna
            // has been applied in this export.
            pointRecordAttr.Add("AntennaID", dataEnvironmentApplied.AntennaRecord != null ? dataEnvironmentApplied.AntennaRecord.Index.ToString("x8", CultureInfo.InvariantCulture) : string.Empty);
        }
        /// <summary>
        /// Copies the stored circle readings and face, and links the point to the applied station,
        /// back bearing and target by index. These applied records must exist, so a station and a
        /// target must have been written earlier in this export. Offset types add their raw
        /// observations.
        /// </summary>
        private void FormatFieldBookPointRecordTotalStation(Dictionary<string, string> attrs, Dictionary<string, string> pointRecordAttr,
            DataEnvironment dataEnvironment, DataEnvironmentApplied dataEnvironmentApplied, PointCreationType creationType)
        {
            //结合最后一笔观测里的Observation
            //Observation 当为Resection时只记录最新的；OffsetObservation
            //其中的TargetName注意TargetRecordName对应
            //用不着标准差
            pointRecordAttr.Add("Circle.HorizontalCircle", GetValueFromDict(attrs, PointAttribute.HA, ""));
            pointRecordAttr.Add("Circle.VerticalCircle", GetValueFromDict(attrs, PointAttribute.VA, ""));
            pointRecordAttr.Add("Circle.EDMDistance", GetValueFromDict(attrs, PointAttribute.SD, ""));
            pointRecordAttr.Add("Circle.Face", GetFaceType(GetValueFromDict(attrs, PointAttribute.Face, "")));
            pointRecordAttr.Add("Circle.HorizontalCircleStandardError", string.Empty);
            pointRecordAttr.Add("Circle.VerticalCircleStandardError", string.Empty);
            pointRecordAttr.Add("Circle.EDMDistanceStandardError", string.Empty);

            pointRecordAttr.Add("StationID", dataEnvironmentApplied.StationRecord.Index.ToString("x8", CultureInfo.InvariantCulture));
            pointRecordAttr.Add("BackBearingID", dataEnvironmentApplied.StationRecord.BackBearingIndex.ToString("x8", CultureInfo.InvariantCulture));
            pointRecordAttr.Add("TargetID", dataEnvironmentApplied.TargetRecord.Index.ToString("x8", CultureInfo.InvariantCulture));

            // The three angle-offset types write two raw observations, first and second, both tied
            // to the applied target.
            if (creationType == PointCreationType.AngleOffset
                || creationType == PointCreationType.HorizontalAngleOffset
                || creationType == PointCreationType.VerticalAngleOffset)
            {
                //TargetRecord
                pointRecordAttr.Add("AngleOffset.TargetID", dataEnvironmentApplied.TargetRecord.Index.ToString("x8", CultureInfo.InvariantCulture));

                //FirstRawObservation
                pointRecordAttr.Add("AngleOffset.FirstRawObservation.HorizontalCircle", GetValueFromDict(attrs, PointAttribute.FirstHA, ""));
                pointRecordAttr.Add("AngleOffset.FirstRawObservation.VerticalCircle", GetValueFromDict(attrs, PointAttribute.FirstVA, ""));
                pointRecordAttr.Add("AngleOffset.FirstRawObservation.EDMDistance", GetValueFromDict(attrs, PointAttribute.FirstSD, ""));
                pointRecordAttr.Add("AngleOffset.FirstRawObservation.Face", GetFaceType(GetValueFromDict(attrs, PointAttribute.FirstFace, "")));

                pointRecordAttr.Add("AngleOffset.FirstRawObservation.HorizontalCircleStandardError", string.Empty);
                pointRecordAttr.Add("AngleOffset.FirstRawObservation.VerticalCircleStandardError", string.Empty);
                pointRecordAttr.Add("AngleOffset.FirstRawObservation.EDMDistanceStandardError", string.Empty);

                //SecondRawObservation
                pointRecordAttr.Add("AngleOffset.SecondRawObservation.HorizontalCircle", GetValueFromDict(attrs, PointAttribute.SecondHA, ""));
                pointRecordAttr.Add("AngleOffset.SecondRawObservation.VerticalCircle", GetValueFromDict(attrs, PointAttribute.SecondVA, ""));
                pointRecordAttr.Add("AngleOffset.SecondRawObservation.EDMDistance", GetValueFromDict(attrs, PointAttribute.SecondSD, ""));
                pointRecordAttr.Add("AngleOffset.SecondRawObservation.Face", GetFaceType(GetValueFromDict(attrs, PointAttribute.SecondFace, "")));

                pointRecordAttr.Add("AngleOffset.SecondRawObservation.HorizontalCircleStandardError", string.Empty);
                pointRecordAttr.Add("AngleOffset.SecondRawObservation.VerticalCircleStandardError", string.Empty);
                pointRecordAttr.Add("AngleOffset.SecondRawObservation.EDMDistanceStandardError", string.Empty);
            }
            else if (creationType == PointCreationType.DistanceOffset)
            {
                //TargetRecord
                pointRecordAttr.Add("DistanceOffset.TargetID", dataEnvironmentApplied.TargetRecord.Index.ToString("x8", CultureInfo.InvariantCulture));

                //RawObservation
                pointRecordAttr.Add("DistanceOffset.RawObservation.HorizontalCircle", GetValueFromDict(attrs, PointAttribute.FirstHA, ""));
                pointRecordAttr.Add("DistanceOffset.RawObservation.VerticalCircle", GetValueFromDict(attrs, PointAttribute.FirstVA, ""));
                pointRecordAttr.Add("DistanceOffset.RawObservation.EDMDistance", GetValueFromDict(attrs, PointAttribute.FirstSD, ""));
                pointRecordAttr.Add("DistanceOffset.RawObservation.Face", GetFaceType(GetValueFromDict(attrs, PointAttribute.FirstFace, "")));
                pointRecordAttr.Add("DistanceOffset.RawObservation.HorizontalCircleStandardError", string.Empty);
                pointRecordAttr.Add("DistanceOffset.RawObservation.VerticalCircleStandardError", string.Empty);
                pointRecordAttr.Add("DistanceOffset.RawObservation.EDMDistanceStandardError", string.Empty);

                pointRecordAttr.Add("DistanceOffset.LeftRightOffset", GetValueFromDict(attrs, PointAttribute.LeftRightOffset, ""));
                pointRecordAttr.Add("DistanceOffset.InOutOffset", GetValueFromDict(attrs, PointAttribute.InOutOffset, ""));
                pointRecordAttr.Add("DistanceOffset.DownUpOffset", GetValueFromDict(attrs, PointAttribute.DownUpOffset, ""));
            }
        }

        /// <summary>
        /// Matches the stored text against the enum names; any other value, including an empty
        /// string, becomes "FaceNull".
        /// </summary>
        private String GetFaceType(String faceTypeStr)
        {
            if (faceTypeStr == FaceType.Face1.ToString())
            {
                return "Face1";
            }
            else if (faceTypeStr == FaceType.Face2.ToString())
            {
                return "Face2";
            }
            return "FaceNull";
        }

        /// <summary>
        /// Spatial coordinates write X as latitude and Y as longitude. Projected ones write X as
        /// north, Y as east and Z as elevation, plus the coordinate's Latitude, Longitude and
        /// Height as WGS84. NaN values become empty strings, height fields appear only for
        /// CoordinateZ, and other coordinate types add nothing.
        /// </summary>
        private void FormatFieldBookPointRecordGrid(IGeometry geometry, Dictionary<string, string> pointRecordAttr)
        {
            Point point = geometry as Point;
            CoordinateZ coordZ = point.Coordinate as CoordinateZ;
            if (point.Coordinate.CoordinateType == Brimeto.Ems.Definition.CoordinateType.Spatial) //解析时属性与几何不一致问题
            {
                pointRecordAttr.Add("WGS84.Latitude", double.IsNaN(point.Coordinate.X) ? string.Empty : point.Coordinate.X.ToString(CultureInfo.InvariantCulture));
                pointRecordAttr.Add("WGS84.Longitude", double.IsNaN(point.Coordinate.Y) ? string.Empty : point.Coordinate.Y.ToString(CultureInfo.InvariantCulture));
                if (coordZ != null)
                {
                    pointRecordAttr.Add("WGS84.Height", double.IsNaN(coordZ.Z) ? string.Empty : coordZ.Z.ToString(CultureInfo.InvariantCulture));
                }
            }
            else if (point.Coordinate.CoordinateType == Brimeto.Ems.Definition.CoordinateType.Projected)
            {
                pointRecordAttr.Add("Grid.North", double.IsNaN(point.Coordinate.X) ? string.Empty : point.Coordinate.X.ToString(CultureInfo.InvariantCulture));
                pointRecordAttr.Add("Grid.East", double.IsNaN(point.Coordinate.Y) ? string.Empty : point.Coordinate.Y.ToString(CultureInfo.InvariantCulture));
                if (coordZ != null)
                {
                    pointRecordAttr.Add("Grid.Elevation", double.IsNaN(coordZ.Z) ? string.Empty : coordZ.Z.ToString(CultureInfo.InvariantCulture));
                }

                pointRecordAttr.Add("WGS84.Latitude", double.IsNaN(point.Coordinate.Latitude) ? string.Empty : point.Coordinate.Latitude.ToString(CultureInfo.InvariantCulture));
                pointRecordAttr.Add("WGS84.Longitude", double.IsNaN(point.Coordinate.Longitude) ? string.Empty : point.Coordinate.Longitude.ToString(CultureInfo.InvariantCulture));
                if (coordZ != null)
                {
                    pointRecordAttr.Add("WGS84.Height", double.IsNaN(coordZ.Height) ? string.Empty : coordZ.Height.ToString(CultureInfo.InvariantCulture));
                }
            }
        }
        /// <summary>
        /// Copies the source point and offset azimuth and distances as stored text; the azimuth and
        /// distance types are always written as Grid.
        /// </summary>
        private void FormatPointRecordPolar(Dictionary<string, string> attrs, Dictionary<string, string> pointRecordAttr)
        {
            pointRecordAttr.Add("SourcePoint", GetValueFromDict(attrs, PointAttribute.SourcePoint, ""));
            pointRecordAttr.Add("Polar.Azimuth", GetValueFromDict(attrs, PointAttribute.OffsetAzimuth, ""));
            pointRecordAttr.Add("Polar.HorizontalDistance", GetValueFromDict(attrs, PointAttribute.OffsetHD, ""));
            pointRecordAttr.Add("Polar.VerticalDistance", GetValueFromDict(attrs, PointAttribute.OffsetVD, ""));
            pointRecordAttr.Add("AzimuthType", "Grid");
            pointRecordAttr.Add("DistanceType", "Grid");
        }

        /// <summary>
        /// The stored value is returned even when it is empty or null; the default is used only
        /// when the key is absent.
        /// </summary>
        private string GetValueFromDict(Dictionary<string, string> dict, string key, string default_value)
        {
            String value;
            if (dict.TryGetValue(key, out value))
            {
                return value;
            }
            return default_value;
        }

        /// <summary>
        /// The checks run in order: an exact "Autonomous", then any text containing "Float", then
        /// any text containing "Fix". For example, "RTK Float" maps to RTKFloat, and an unmatched
        /// value maps to None.
        /// </summary>
        private SolutionType SurveyMethodToSolutionType(string survey_method)
        {
            //Measured, NotSurveyed, Radial, Mean of radial, KeyedIn,
            //Autonomous, Float, Fix, DGPS, Beacon, MSAS, WAAS, EGNOS, RTX, RTXFast, PPK, PP, QuickStatic, Static

            if (survey_method == "Autonomous")
            {
                return SolutionType.Auto;
            }
            else if (survey_method.Contains("Float"))
            {
                return SolutionType.RTKFloat;
            }
            else if (survey_method.Contains("Fix"))
            {
                return SolutionType.RtkFixed;
            }
            return SolutionType.None;
        }

        /// <summary>
        /// GPS and Coordinates points take the first match in order: fixed, then float or
        /// differential, autonomous or internal GPS, RTX, RTXFast, SBAS as "WAAS", otherwise
        /// "KeyedIn". Total-station points are always "Fix". Resection and every other type give
        /// "KeyedIn".
        /// </summary>
        private string GetSurveyMethod(PointCreationType creationType, SolutionType solution_type)
        {
            if (isGpsPoint(creationType) || creationType == PointCreationType.Coordinates)
            {
                if (solution_type.Contains(SolutionType.RtkFixed))
                {
                    return "Fix";
                }
                else if (solution_type.Contains(SolutionType.RTKFloat) || solution_type.Contains(SolutionType.Differential))
                {
                    return "Float";
                }
                else if (solution_type.Contains(SolutionType.Auto) || solution_type.Contains(SolutionType.InternalGPS))
                {
                    return "Autonomous";
                }
                else if (solution_type.Contains(SolutionType.RTX))
                {
                    return "RTX";
                }
                else if (solution_type.Contains(SolutionType.RTXFast))
                {
                    return "RTXFast";
                }
                else if (solution_type.Contains(SolutionType.SBAS))
                {
                    return "WAAS";
                }
                return "KeyedIn";
            }
            else if (isTotalStationPoint(creationType))
            {
                return "Fix";
            }

            return "KeyedIn";
        }

        /// <summary>
        /// PreplanPoint is checked first, so a feature flagged both preplan and control is
        /// classified as "Stakeout".
        /// </summary>
        private string FeatureFlagToClassification(FeatureFlag flag)
        {
            if (flag.Contains(FeatureFlag.PreplanPoint))
            {
                return "Stakeout";
            }
            else if (flag.Contains(FeatureFlag.SurveyControlPoint))
            {
                return "Control";
            }

            return "Normal";
        }
        #endregion Jobxml

        #region ImportExport 560

        /// <summary>
        /// Same predicate as the point branch of ExportToAsync: lines and polygons are never
        /// included, and points must be in datasetids, match flag and have a solution type
        /// contained in solutionType.
        /// </summary>
        public Task<ImportExportResult> ExportCrossSectionAsync(string path, int[] datasetids, int targetSrid, ICrs crsDefault, IExporter exporter, CancellationToken ct, DistanceType distanceType, FeatureFlag flag = FeatureFlag.All, SolutionType solutionType = SolutionType.All)
        {
            return importExportManager.ExportToAsync(path,
                x =>
                {
                    if (x.Geometry.Type == Brimeto.Ems.Geometries.GeometryType.Point && datasetids.Contains<int>(x.DataSetId) && ServiceMethod.PointTypeContains(x.Flags, flag)
                        && solutionType.Contains(ServiceMethod.GetSolutionType(GetExportPointSolutionType(x))))
                    {
                        return true;
                    }
                    return false;
                },
                targetSrid,
                crsDefault,
                exporter, ExportMode.All, ct, distanceType);
        }
        #endregion ImportExport
    }
}
