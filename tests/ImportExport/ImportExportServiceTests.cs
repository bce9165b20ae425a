/*
 * Tests the import/export service against the data manager and CRS manager that Store.Compose
 * builds over a fresh temp folder with import and export subfolders. The constructor also sets the
 * static PlatBase.Container to the same host, so exporters that resolve the CRS manager through it
 * find this test's parts. Helpers turn latitude and longitude into UTM zone 32 North grid
 * coordinates, add features to new datasets and parse an exported DXF into group-code records. The
 * tests export jobs to DXF and JobXML and read them back, and round-trip column templates and CRS
 * bytes. Dispose disposes the host and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Brimeto.Ems;
using Brimeto.Ems.Base;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;
using Services.Pcl;
using Services.Pcl.ImportExport;
using Services.Pcl.Interface;
using Services.Pcl.Utils;
using Tests.Data;
using Xunit;

namespace Tests.ImportExport
{
    /// <summary>
    /// The service composed with MEF over a fresh data folder, as the app's start composes it; the job
    /// XML writer and the DXF exporter find the CRS manager through PlatBase's container.
    /// </summary>
    [Collection("AndroidHost")]
    public class ImportExportServiceTests : IDisposable
    {
        /// <summary>
        /// Filled by Store.Compose's out parameter; Dispose deletes it recursively.
        /// </summary>
        private readonly string folder;
        private readonly CompositionHost host;
        private readonly IDataManager data;
        private readonly ICrsManager crsManager;
        private readonly IImportExportService service;
        private readonly ICrs utm;

        public ImportExportServiceTests()
        {
            host = Store.Compose(out folder);
            // A static that each test instance overwrites; the serial AndroidHost collection keeps
            // two tests of this class from swapping it under each other.
            PlatBase.Container = host;
            data = host.GetExport<IDataManager>();
            crsManager = host.GetExport<ICrsManager>();
            service = host.GetExport<IImportExportService>();
            // Test points near 48° N, 9° E fall in zone 32, which spans 6° E to 12° E.
            utm = crsManager.GetCrsByName("UTM", "32 North");
        }

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(folder, true);
        }

        private CoordinateZ Grid(double latitude, double longitude, double height)
        {
            double north, east, elevation;
            // Transform returns false when it fails, which fails the test here; it outputs north,
            // then east, then elevation.
            Assert.True(utm.Transform(CoordinateTypes.ReferenceGlobalLLH, latitude, longitude, height, CoordinateTypes.OrientatedNEE, out north, out east, out elevation));
            // North goes into X and east into Y, which is why the DXF checks compare group 10, the
            // drawing x, with Y and group 20 with X; the geographic values are kept so imported
            // points can be checked against them.
            return new CoordinateZ(north, east, elevation, CoordinateType.NEE, latitude, longitude, height);
        }

        private void Add(int datasetId, Brimeto.Ems.Geometries.Geometry geometry, Dictionary<string, string> attributes)
        {
            // Every feature, lines and polygons included, is created with the StakeOutPoint flag.
            var feature = data.CreateFeature(datasetId, FeatureFlag.StakeOutPoint);
            feature.Geometry = geometry;
            feature.Attributes = attributes;
            // Asserted so that a refused feature stops the test here and not at the export counts.
            Assert.True(data.AddFeature(feature).IsSuccess());
        }

        private int Job(string name)
        {
            var job = data.CreateDataSet(name, 0);
            data.AddDataSet(job);
            // The Id is read after AddDataSet; it is what the exporters and the feature filter
            // take.
            return job.Id;
        }

        /// <summary>
        /// The DXF file as group code / value pairs, cut into records at each group 0.
        /// </summary>
        private static List<List<KeyValuePair<int, string>>> ReadDxf(string path)
        {
            var lines = File.ReadAllLines(path);
            // DXF text alternates a code line and a value line, so an odd count means a cut-off
            // pair.
            Assert.Equal(0, lines.Length % 2);
            var records = new List<List<KeyValuePair<int, string>>>();
            for (int i = 0; i < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                // A group 0 opens a new record, and its own pair comes first, so r[0].Value is the
                // record's type; a file whose first code is not 0 makes records.Last() throw.
                if (code == 0)
                {
                    records.Add(new List<KeyValuePair<int, string>>());
                }
                records.Last().Add(new KeyValuePair<int, string>(code, lines[i + 1].Trim()));
            }
            // The final record must be the EOF marker, which also proves the file was read to its
            // end.
            Assert.Equal("EOF", records.Last()[0].Value);
            return records;
        }

        private static string Value(List<KeyValuePair<int, string>> record, int code)
        {
            // First throws when the code is absent, which fails the test; with a repeated code
            // only its first value is returned.
            return record.First(x => x.Key == code).Value;
        }

        private static double Number(List<KeyValuePair<int, string>> record, int code)
        {
            // Invariant culture matches DXF's '.' decimal separator whatever the machine's
            // culture.
            return double.Parse(Value(record, code), CultureInfo.InvariantCulture);
        }

        private static List<List<KeyValuePair<int, string>>> Section(List<List<KeyValuePair<int, string>>> records, string name)
        {
            // The && short-circuits, so records other than SECTION are never asked for a code 2
            // they may lack.
            int start = records.FindIndex(r => r[0].Value == "SECTION" && Value(r, 2) == name);
            Assert.True(start >= 0, name);
            // Records after the SECTION up to but not including ENDSEC; for SECTION, ENTITIES,
            // INSERT, ..., ENDSEC this gives INSERT onwards.
            return records.Skip(start + 1).TakeWhile(r => r[0].Value != "ENDSEC").ToList();
        }

        [Fact]
        public void JobPointsLineAndPolygonToDxf()
        {
            int job = Job("Job");
            CoordinateZ p1 = Grid(48.0, 9.0, 412.5), p2 = Grid(48.001, 9.002, 413.25);
            Add(job, new Point(p1), new Dictionary<string, string> { { PointAttribute.Name, "P1" }, { PointAttribute.Code, "CP" } });
            Add(job, new Point(p2), new Dictionary<string, string> { { PointAttribute.Name, "P2" }, { PointAttribute.Code, "TREE" } });
            Add(job, new LineString(new List<Coordinate> { p1, p2 }), new Dictionary<string, string>());
            // Five coordinates with the first repeated last form a closed ring, which comes out as
            // five VERTEX records.
            var shell = new List<Coordinate> { p1, Grid(48.0, 9.002, 412), p2, Grid(48.001, 9.0, 412), p1 };
            Add(job, new Polygon(new LineString(shell)), new Dictionary<string, string>());

            // Result blocks until the export finishes; ExportPointsAsBlocks makes each point an
            // INSERT of a block instead of a plain point.
            var result = service.ExportToAsync("job.dxf", new[] { job }, utm.Id, null, new DxfExporter { ExportPointsAsBlocks = true },
                CancellationToken.None, DistanceType.Meter).Result;
            // Four features: two points, the line and the polygon.
            Assert.Equal(4, result.CorrectCount);
            Assert.Equal(0, result.ErrorCount);

            var records = ReadDxf(Path.Combine(service.ExportDirectory, "job.dxf"));
            // The header's variables belong to its SECTION record.
            Assert.Equal("AC1009", Value(records[0], 1));
            var layers = Section(records, "TABLES").Where(r => r[0].Value == "LAYER").Select(r => Value(r, 2)).ToList();
            var blocks = Section(records, "BLOCKS");
            // The first record after SECTION is the BLOCK definition itself, named by its group 2.
            Assert.Equal("POINTNAMEBLOCK", Value(blocks[0], 2));
            Assert.Equal(new[] { "POINT", "ATTDEF", "ATTDEF", "ATTDEF", "ENDBLK" }, blocks.Skip(1).Select(r => r[0].Value));
            // The attribute tags follow the block's ATTDEF order, which fixes the order of each
            // insert's ATTRIB values.
            Assert.Equal(new[] { "POINT_NUMBER", "ELEVATION", "DESCRIPTION" }, blocks.Where(r => r[0].Value == "ATTDEF").Select(r => Value(r, 2)));

            var entities = Section(records, "ENTITIES");
            // Indices follow from this order: 0–4 and 5–9 are the two points, 10 the line, 11 the
            // polyline, 12–16 its vertices and 17 its SEQEND.
            Assert.Equal(new[] { "INSERT", "ATTRIB", "ATTRIB", "ATTRIB", "SEQEND", "INSERT", "ATTRIB", "ATTRIB", "ATTRIB", "SEQEND",
                "LINE", "POLYLINE", "VERTEX", "VERTEX", "VERTEX", "VERTEX", "VERTEX", "SEQEND" }, entities.Select(r => r[0].Value));
            Assert.All(entities, r => Assert.Contains(Value(r, 8), layers));
            // The TABLES section declares just layer "0", and every entity above sits on it.
            Assert.Equal(new[] { "0" }, layers);

            // A point is an insert of the block at east, north, elevation, with its name, elevation and code.
            var insert = entities[5];
            // Entity 5 is the second point's INSERT, P2.
            Assert.Equal("POINTNAMEBLOCK", Value(insert, 2));
            // Group 10 holds east, which the grid helper put into Y; group 20 holds north, in X.
            Assert.Equal(p2.Y, Number(insert, 10), 3);
            Assert.Equal(p2.X, Number(insert, 20), 3);
            Assert.Equal(413.25, Number(insert, 30), 3);
            // Entities 6–8 are P2's attributes in tag order: name, elevation as text and code.
            Assert.Equal(new[] { "P2", "413.25", "TREE" }, entities.Skip(6).Take(3).Select(r => Value(r, 1)));

            // Entity 10 is the LINE: group 10 is its start east, p1.Y, and group 21 its end north,
            // p2.X.
            Assert.Equal(p1.Y, Number(entities[10], 10), 3);
            Assert.Equal(p2.X, Number(entities[10], 21), 3);
            // The polygon's shell is a closed polyline at the first vertex's elevation.
            Assert.Equal(1, int.Parse(Value(entities[11], 70)) & 1);
            // Group 30 of the POLYLINE is 412.5, p1's height, although other shell vertices are at
            // 412 and 413.25.
            Assert.Equal(412.5, Number(entities[11], 30), 3);
            // Entity 14 is the third vertex, shell index 2, which is p2.
            Assert.Equal(p2.X, Number(entities[14], 20), 3);
        }

        [Fact]
        public void JobToJobXmlAndIntoNewDataset()
        {
            int job = Job("Job");
            // A fixed timestamp makes every record's TimeStamp, and any name derived from it, the
            // same on each run.
            var now = new DateTime(2024, 5, 6, 7, 8, 9);
            var baseStation = new ReferenceStation { ID = 7, Name = "BASE", Code = "B", Latitude = 48.01, Longtitude = 9.01, Height = 420, AntennaHeight = 1.8, TimeStamp = now };
            var antenna = new AntennaRecord { ReceiverSerialNumber = "R1", AntennaType = "Internal", AntennaNumber = "1", AntennaMethod = "0", AntennaMeasurementMethod = "BottomOfMount", AntennaSerialNumber = "A1", MeasureHeight = 2, ReducedHeight = 2.05, TimeStamp = now };
            var environment = new DataEnvironment
            {
                ReferenceStations = new List<ReferenceStation> { baseStation },
                ReceiverRecords = new List<ReceiverRecord> { new ReceiverRecord { ReceiverSerialNumber = "R1", ReceiverType = "R2", ReceiverFirmwareVersion = "5.0", TimeStamp = now } },
                AntennaRecords = new List<AntennaRecord> { antenna },
                BaseAntennaRecords = new List<AntennaRecord>(),
            };
            CoordinateZ p1 = Grid(48.0, 9.0, 412.5), p2 = Grid(48.001, 9.002, 413.25);
            // P1 is entered as plain coordinates, with no station, receiver or antenna links.
            Add(job, new Point(p1), new Dictionary<string, string> { { PointAttribute.Name, "P1" }, { PointAttribute.Code, "CP" }, { PointAttribute.CreationType, "Coordinates" } });
            // P2 names the base, the receiver "R1" and the antenna by the record-name helpers, so
            // the exporter can resolve them in the environment.
            Add(job, new Point(p2), new Dictionary<string, string>
            {
                { PointAttribute.Name, "P2" }, { PointAttribute.Code, "TREE" }, { PointAttribute.CreationType, "GpsRTKControlPoint" },
                { PointAttribute.SolutionType, "RtkFixed" }, { PointAttribute.DateTime, "20240506070809" },
                { PointAttribute.ReferenceStationRecordName, baseStation.GetReferenceStationRecordName() },
                { PointAttribute.ReceiverRecordName, "R1" }, { PointAttribute.AntennaRecordName, antenna.GetAntennaRecordName() },
            });

            // Written into the test folder directly, not into the service's export directory.
            string path = Path.Combine(folder, "job.jxl");
            // crsId selects the UTM system that ImportJobXMLCrs later reads back by name.
            var info = new JxlExportInfo { JobName = "Job", ProductName = "Survey", ProductVersion = "1", TimeZoneName = "CET", TimeZoneHoursToUTC = 1, crsId = utm.Id, DatasetIds = new[] { job } };
            Assert.Equal(ReturnCode.Ok, service.ExportJobXML(path, info, environment));

            // The field book holds the units, the base's records and the receiver's before the
            // point's own record, which the reduced point names by its ID.
            var book = XDocument.Load(path).Root.Element("FieldBook").Elements().ToList();
            // Three point records are written: P1 at index 1, P2 at index 8, and one at index 2
            // that the reductions check below leaves out.
            Assert.Equal(new[] { "UnitsRecord", "PointRecord", "PointRecord", "GPSEquipmentRecord", "AntennaRecord", "ReferenceRecord", "GPSEquipmentRecord", "AntennaRecord", "PointRecord" },
                book.Select(x => x.Name.LocalName));
            Assert.Equal("Metres", book[0].Element("DistanceUnits").Value);
            // The RtkFixed solution type is written as the survey method "Fix".
            Assert.Equal("Fix", book[8].Element("SurveyMethod").Value);
            // P2 refers to the antenna record at index 7, the one written after the reference
            // record, not the one at index 4.
            Assert.Equal(book[7].Attribute("ID").Value, book[8].Element("AntennaID").Value);
            var ids = XDocument.Load(path).Root.Element("Reductions").Elements("Point").Select(x => x.Element("ID").Value);
            // The reductions hold one Point per surveyed point, with the same IDs and in the same
            // order as the field book.
            Assert.Equal(new[] { book[1], book[8] }.Select(x => x.Attribute("ID").Value), ids);

            // The CRS read back from the file must carry the exported system's name.
            ICrs crs = service.ImportJobXMLCrs(path);
            Assert.Equal(utm.Name, crs.Name);
            // "Imported" is the name of the dataset the import creates; it is read back through
            // imported.dataSet.
            var imported = service.ImportJobXMLData(path, crs, crsManager.GetCrsById(0), "Imported");
            Assert.True(imported.isSuccess);
            Assert.Equal(2, imported.correctPointCount);
            // CoordinateFromGrid is set, so the imported points were built from grid coordinates.
            Assert.True(imported.CoordinateFromGrid);
            // Only features of the new dataset are taken, not the features of the original job.
            var points = data.GetFeatures((id, type, flag) => id == imported.dataSet.Id).ToList();
            Assert.Equal(new[] { "P1:CP", "P2:TREE" }, points.Select(x => x.Attributes[PointAttribute.Name] + ":" + x.Attributes[PointAttribute.Code]));
            // Zip pairs the imported points with p1 and p2 in export order, so the order asserted
            // above matters here.
            foreach (var pair in points.Zip(new[] { p1, p2 }, (f, p) => new { c = (CoordinateZ)((Point)f.Geometry).Coordinate, p }))
            {
                // Grid values must match to three decimals, i.e. to the millimetre.
                Assert.Equal(pair.p.X, pair.c.X, 3);
                Assert.Equal(pair.p.Y, pair.c.Y, 3);
                Assert.Equal(pair.p.Z, pair.c.Z, 3);
                // Latitude is compared to seven decimals.
                Assert.Equal(pair.p.Latitude, pair.c.Latitude, 7);
            }

            // A point whose antenna the environment does not hold is written without the antenna's ID.
            int other = Job("Other");
            // The antenna name "none" matches no record in environment.AntennaRecords.
            Add(other, new Point(p2), new Dictionary<string, string> { { PointAttribute.Name, "P3" }, { PointAttribute.CreationType, "GpsRTKControlPoint" },
                { PointAttribute.SolutionType, "RtkFixed" }, { PointAttribute.DateTime, "20240506070809" }, { PointAttribute.AntennaRecordName, "none" } });
            // The same info object is reused, pointing only at the new dataset, and the file at
            // path is written again.
            info.DatasetIds = new[] { other };
            Assert.Equal(ReturnCode.Ok, service.ExportJobXML(path, info, environment));
            // The last PointRecord is P3's; its AntennaID element is present but empty.
            Assert.Equal("", XDocument.Load(path).Root.Element("FieldBook").Elements("PointRecord").Last().Element("AntennaID").Value);

            // A total-station point: the target records of its station's backsight and its own hold the stored prism type.
            var target = new TargetRecord { TotalStationSerialNumber = "TS1", PrismType = "Mini", PrismConstant = 0.0175, TargetHeight = 1.5, TimeStamp = now };
            // The station record links its target by the target's record name, which is also how
            // the point below refers to it.
            var setup = new StationRecord { TotalStationSerialNumber = "TS1", StationName = "ST", TheodoliteHeight = 1.6, BacksightName = "P1", BacksightCode = "CP",
                Azimuth = 45, Method = "Coordinates", SurveyMethod = "Direct", TargetRecordName = target.GetTargetRecordName(), TimeStamp = now };
            // The optical lists are added to the same environment used by the earlier exports.
            environment.TotalStationRecords = new List<TotalStationRecord> { new TotalStationRecord { SerialNumber = "TS1", Type = "Total", Model = "T1", TimeStamp = now } };
            environment.StationRecords = new List<StationRecord> { setup };
            environment.TargetRecords = new List<TargetRecord> { target };
            int optical = Job("Optical");
            // A DirectReading point links to the total station "TS1", the station setup and the
            // target by their record names.
            Add(optical, new Point(p2), new Dictionary<string, string> { { PointAttribute.Name, "P4" }, { PointAttribute.CreationType, "DirectReading" },
                { PointAttribute.TotalStationRecordName, "TS1" }, { PointAttribute.StationRecordName, setup.GetStationRecordName() },
                { PointAttribute.TargetRecordName, target.GetTargetRecordName() } });
            info.DatasetIds = new[] { optical };
            Assert.Equal(ReturnCode.Ok, service.ExportJobXML(path, info, environment));
            // One stored TargetRecord gives three TargetRecord elements, and each carries its
            // prism type "Mini".
            Assert.Equal(new[] { "Mini", "Mini", "Mini" }, XDocument.Load(path).Root.Element("FieldBook").Elements("TargetRecord").Select(x => x.Element("PrismType").Value));
        }

        [Fact]
        public void ColumnTemplateSavedAndRead()
        {
            // The first read stores the default: comma, the GNSS columns, DateTime last.
            var template = service.GetCustomizeTemplate(false, false);
            // The fresh folder holds no template yet, so this read returns the default with a
            // comma delimiter.
            Assert.Equal(",", template.Delimiter);
            Assert.Equal("DateTime", template.ImportExportColNameList.Last());
            template.Delimiter = ";";
            template.ImportExportColNameList = new List<string> { "Name", "East", "North" };
            // Set returns true once the template is stored.
            Assert.True(service.SetCustomizeTemplate(template, false, false));

            var read = service.GetCustomizeTemplate(false, false);
            Assert.Equal(";", read.Delimiter);
            // The replaced column list is read back in the order it was set.
            Assert.Equal(new[] { "Name", "East", "North" }, read.ImportExportColNameList);
            // Each of import/export and GNSS/optical has its own template.
            Assert.Equal(",", service.GetCustomizeTemplate(true, false).Delimiter);
            // The optical defaults hold "HA" among their columns.
            Assert.Contains("HA", service.GetCustomizeTemplate(false, true).ImportExportColNameList);
        }

        [Fact]
        public void CoordinateSystemAsBytes()
        {
            byte[] bytes = crsManager.GetBytesFromCrs(utm);
            // Writes "site.crs" into the export directory, as the import below shows by reading it
            // from there.
            Assert.Equal(ReturnCode.Ok, service.ExportCrs("site.crs", bytes));
            // A second export to the same name is refused with Error_Conflict instead of
            // overwriting the file.
            Assert.Equal(ReturnCode.Error_Conflict, service.ExportCrs("site.crs", bytes));
            // Pointing import at the export directory lets ImportCrs read the file just written.
            service.ImportDirectory = service.ExportDirectory;
            byte[] read;
            Assert.Equal(ReturnCode.Ok, service.ImportCrs("site.crs", out read));
            // The bytes read back rebuild a CRS with the same name.
            Assert.Equal(utm.Name, crsManager.GetCrsFromBytes(read).Name);
            // A missing file gives Error_NotFound.
            Assert.Equal(ReturnCode.Error_NotFound, service.ImportCrs("none.crs", out read));
        }
    }
}
