/*
 * Keeps coordinate reference systems in a SQLite store reached through the crud provider, and
 * turns its rows into Crs objects and back. The constructor creates the geodata folder and seeds
 * the store when it holds no version row. Every list property reads the store afresh on each
 * access. Each system row holds its Crs as JSON in Definition: ToCrs lays the row's columns over
 * the deserialized object, while FromJson marks a system read from outside as customized and not
 * yet saved. GetCrsFromJxl reads the CoordinateSystem element that GetJxlFromCrs writes, and
 * GetCrsFromBytes reads the UTF-8 JSON that GetBytesFromCrs writes.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

using Brimeto.Ems.Bsi.Data;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.DomainModel.CoreX;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Lsl;
using Newtonsoft.Json;

using Projection = Brimeto.Ems.Lsi.Projection;

namespace Brimeto.Ems.CoreX
{
    /// <summary>
    /// The coordinate systems of the CRS database (Crs.db in the data folder): its ellipsoids,
    /// datums and geodata files, the predefined systems and the customized ones. A new database is
    /// seeded with the WGS84 ellipsoid and datum and the UTM zones on WGS84, "1 North" to
    /// "60 North" and "1 South" to "60 South" of the system "UTM". Geodata files belong in
    /// GeodataDirPath; there is no server to download them from.
    /// </summary>
    [Code(Developers.Peter)]
    [Export(typeof(ICrsManager)), Shared]
    internal class CrsManager : ManagerBase, ICrsManager
    {
        /// <summary>
        /// Name of the seeded datum and of the id-0 default system. Wgs84Ellipsoid also looks the
        /// ellipsoid up by this name, so its First throws if Crs.Wgs84Ellipsoid seeded a different
        /// name.
        /// </summary>
        private const string Wgs84Name = "WGS 1984";

        /// <summary>
        /// One store for every CRS table, shared by all callers since the export is Shared.
        /// </summary>
        private readonly ICrudProvider crud;

        [ImportingConstructor]
        public CrsManager(ICrudProviderFactory crudProviderFactory, [Import("DataDirectoryPath")] string dataDirectory)
        {
            Requires.NotNull(crudProviderFactory, "crudProviderFactory");
            // Set before the seed check below, which reads through it.
            crud = crudProviderFactory.GetOrCreate(CrudProviderType.SQLite, "Crs");
            GeodataDirPath = Path.Combine(dataDirectory, "Geodata");
            Directory.CreateDirectory(GeodataDirPath);
            // Seeding hinges on the version table alone: Seed writes that row last, so a store
            // with any version row is left as it is.
            if (!crud.ReadMany<DBVersionEntity>(v => true).Any())
            {
                Seed();
            }
        }

        public string CustomizedSystem
        {
            get { return "Customized"; }
        }

        public string GeodataDirPath { get; private set; }

        public Ellipsoid Wgs84Ellipsoid
        {
            // Reads all ellipsoids and takes the first one named Wgs84Name; First throws when
            // there is none.
            get { return EllipsoidList.First(e => e.Name == Wgs84Name); }
        }

        public Datum Wgs84Datum
        {
            get { return DatumList.First(d => d.Name == Wgs84Name); }
        }

        public IReadOnlyList<Ellipsoid> EllipsoidList
        {
            get
            {
                // Builds new objects on every read, so editing the returned list or its items
                // changes nothing stored.
                return crud.ReadMany<EllipsoidEntity>(e => true).Select(e => new Ellipsoid
                {
                    Name = e.Name, EllipsoidEPSG = e.EllipsoidEPSG, SemiMajorAxis = e.SemiMajorAxis, SemiMinorAxis = e.SemiMinorAxis
                }).ToList();
            }
        }

        public IReadOnlyList<Datum> DatumList
        {
            get
            {
                // Ellipsoids are read once, so each datum's stored ellipsoid name is matched in
                // memory. An unmatched name leaves Ellipsoid null rather than failing. Type and
                // Direction are stored numbers cast to the Lsi enums.
                var ellipsoids = EllipsoidList;
                return crud.ReadMany<DatumEntity>(d => true).Select(d => new Datum
                {
                    Name = d.Name, Type = (DatumTransformationTypes)d.Type, Direction = (DatumTransformationDirections)d.Direction,
                    Ellipsoid = ellipsoids.FirstOrDefault(e => e.Name == d.Ellipsoid), GlobalDatumEPSG = d.GlobalDatumEPSG,
                    TranslationX = d.TranslationX, TranslationY = d.TranslationY, TranslationZ = d.TranslationZ,
                    RotationX = d.RotationX, RotationY = d.RotationY, RotationZ = d.RotationZ, Scaleppm = d.Scaleppm, FileName = d.FileName
                }).ToList();
            }
        }

        public IReadOnlyList<GeoidModel> GeoidModelList
        {
            get { return crud.ReadMany<GeoidModelEntity>(g => true).Select(g => new GeoidModel { Name = g.Name, FileName = g.GridFileName }).ToList(); }
        }

        public IReadOnlyList<ShiftGrid> ShiftGridList
        {
            get { return crud.ReadMany<ShiftGridEntity>(g => true).Select(g => new ShiftGrid { Name = g.Name, FileName = g.ShiftGridFileName }).ToList(); }
        }

        public IReadOnlyList<DatumGrid> DatumGridList
        {
            get
            {
                // Grid datums have no table of their own: they are the datums of type GridDatum,
                // with the datum's name and file.
                return DatumList.Where(d => d.Type == DatumTransformationTypes.GridDatum)
                    .Select(d => new DatumGrid { Name = d.Name, FileName = d.FileName }).ToList();
            }
        }

        public IReadOnlyList<ProjectionGrid> ProjectionGridList
        {
            get { return crud.ReadMany<ProjectionGridEntity>(g => true).Select(g => new ProjectionGrid { Name = g.Name, FileName = g.ProjectionGridFile }).ToList(); }
        }

        public IReadOnlyList<ProjParamDesc> GetParamDescsByType(ProjectionTypes type)
        {
            return Crs.ParamDescs[type];
        }

        public IReadOnlyList<string> GetSystemNames()
        {
            // Every zone row repeats its system name, so Distinct is needed; the seeded store
            // yields "UTM" once for its 120 rows.
            return crud.ReadMany<CoordSysEntity>(c => true).Select(c => c.SystemName).Distinct().ToList();
        }

        public IReadOnlyList<string> GetZoneNamesOfSystem(string system)
        {
            return crud.ReadMany<CoordSysEntity>(c => c.SystemName == system).Select(c => c.ZoneName).ToList();
        }

        /// <summary>
        /// The id of the system's zone, or the default id (0, WGS84) when there is none.
        /// </summary>
        public int GetCrsIdByName(string system, string name)
        {
            var row = FindRow(system, name);
            return row == null ? 0 : row.Id;
        }

        /// <summary>
        /// The job XML skeleton (JOBFile with Environment, FieldBook and Reductions) that the job
        /// XML writer fills; the Environment holds the system's parts as XML.
        /// </summary>
        public string GetJxlFromCrs(CoordinateSystemType coordinateSystemType, ICrs crs, bool isSouthAzimuthGridOnly)
        {
            var environment = new XElement("Environment");
            if (crs != null)
            {
                // The system goes through JSON into XML under a CoordinateSystem root. The
                // array-attribute flag marks JSON arrays, so one-item arrays read back as arrays.
                environment.Add(JsonConvert.DeserializeXNode(JsonConvert.SerializeObject(crs), "CoordinateSystem", true).Root);
            }
            // Added after the system, so the element order is CoordinateSystem when present, then
            // CoordinateSystemType, then IsSouthAzimuthGridOnly.
            environment.Add(new XElement("CoordinateSystemType", coordinateSystemType), new XElement("IsSouthAzimuthGridOnly", isSouthAzimuthGridOnly));
            return new XDocument(new XElement("JOBFile", environment, new XElement("FieldBook"), new XElement("Reductions"))).ToString();
        }

        public byte[] GetBytesFromCrs(ICrs crs)
        {
            // A null crs serializes to the JSON text null, which GetCrsFromBytes reads back as
            // null.
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(crs));
        }

        public ICrs GetCrsById(int id)
        {
            // Id 0 is answered without a system row: an in-memory, read-only WGS84 system with no
            // geoid, grid, projection or adjustments. Wgs84Datum still reads the datum table.
            if (Defaults.IsDefaultId(id))
            {
                return new Crs(Wgs84Name, Wgs84Datum, null, null, null, null, null) { SystemName = Wgs84Name, ReadOnly = true };
            }
            return ToCrs(crud.Read<CoordSysEntity>(id));
        }

        /// <summary>
        /// The system in a job XML file, as a customized system not yet saved; null when the file
        /// holds none.
        /// </summary>
        public ICrs GetCrsFromJxl(string jxlXml)
        {
            // A missing Environment or CoordinateSystem element gives null. Malformed XML makes
            // Parse throw, since this call is outside FromJson's catch.
            var element = XDocument.Parse(jxlXml).Root.Element("Environment")?.Element("CoordinateSystem");
            // Omitting the root object drops the CoordinateSystem wrapper, so the JSON is the
            // system itself, as FromJson expects.
            return element == null ? null : FromJson(JsonConvert.SerializeXNode(element, Formatting.None, true));
        }

        public ICrs GetCrsByName(string system, string name)
        {
            return ToCrs(FindRow(system, name));
        }

        /// <summary>
        /// The system the bytes of GetBytesFromCrs hold, as a customized system not yet saved; null
        /// when they hold none.
        /// </summary>
        public ICrs GetCrsFromBytes(byte[] bytes)
        {
            return FromJson(Encoding.UTF8.GetString(bytes));
        }

        public ICrs CreateCustomizedCrs(string name, Datum datum, GeoidModel geoid, ShiftGrid shiftGrid, Projection projection,
            HorizontalAdjustment horiAdjust, VerticalAdjustment vertAdjust)
        {
            // Built only in memory; it gets an Id once SaveCustomizedCrs stores it.
            return new Crs(name, datum, geoid, shiftGrid, projection, horiAdjust, vertAdjust) { SystemName = CustomizedSystem };
        }

        /// <summary>
        /// Saves the system among the customized ones under its name, replacing one of that name.
        /// </summary>
        public ReturnCode SaveCustomizedCrs(ICrs crs)
        {
            if (crs == null || String.IsNullOrWhiteSpace(crs.Name))
            {
                return ReturnCode.Error_Parameter;
            }
            // One timestamp serves the new row's creation, its update and the saved object.
            var now = DateTime.UtcNow;
            // Looks only among customized rows, so a customized system may share a name with a UTM
            // zone. A found row keeps its Id and CreatedUtc.
            var row = FindRow(CustomizedSystem, crs.Name) ?? new CoordSysEntity { SystemName = CustomizedSystem, ZoneName = crs.Name, CreatedUtc = now };
            row.Definition = JsonConvert.SerializeObject(crs);
            row.UpdatedUtc = now;
            // An Id of 0 marks a row not yet stored, so it is created; otherwise the found row is
            // updated.
            var retCode = row.Id == 0 ? crud.LogicCreate(row) : crud.LogicUpdate(row);
            // Only a concrete Crs gets its Id, system and time set back; another ICrs is stored
            // but left unchanged.
            var saved = crs as Crs;
            if (retCode.IsSuccess() && saved != null)
            {
                saved.Id = row.Id;
                saved.SystemName = CustomizedSystem;
                saved.UpdatedUtc = now;
            }
            return retCode;
        }

        public ReturnCode DeleteCustomizedCrs(int id)
        {
            var row = crud.Read<CoordSysEntity>(id);
            if (row == null)
            {
                return ReturnCode.Error_NotFound;
            }
            // Only the ReadOnly flag is checked, so every seeded row is refused.
            return row.ReadOnly ? ReturnCode.Error_NotSupportedOperation : crud.LogicDelete<CoordSysEntity>(id);
        }

        public bool GeofileExists(string fileName)
        {
            return File.Exists(Path.Combine(GeodataDirPath, fileName));
        }

        public Task<ReturnCode> DownloadGeodataAsync(string fileName, IProgress<DownloadProgress> progessReporter, CancellationToken ct)
        {
            Log.Logger(this).Error("Geodata file {0} is not available: there is no geodata server", fileName);
            return Task.FromResult(ReturnCode.Error_NotFound);
        }

        private CoordSysEntity FindRow(string system, string name)
        {
            // Takes the first match when several rows share the pair. No match gives null, which
            // callers turn into id 0 or a null system.
            return crud.ReadMany<CoordSysEntity>(c => c.SystemName == system && c.ZoneName == name).FirstOrDefault();
        }

        private ICrs ToCrs(CoordSysEntity row)
        {
            if (row == null)
            {
                return null;
            }
            // The seeded JSON holds only Name, Datum and Projection. The lines below lay the row's
            // columns over it, so they win over whatever the JSON held for id, names, time and
            // read-only.
            var crs = JsonConvert.DeserializeObject<Crs>(row.Definition);
            crs.Id = row.Id;
            crs.SystemName = row.SystemName;
            crs.Name = row.ZoneName;
            crs.UpdatedUtc = row.UpdatedUtc;
            crs.ReadOnly = row.ReadOnly;
            return crs;
        }

        private ICrs FromJson(string json)
        {
            try
            {
                // Malformed JSON throws here and is logged below; the text null, or an object
                // without a Datum, falls through to null as well.
                var crs = JsonConvert.DeserializeObject<Crs>(json);
                if (crs != null && crs.Datum != null)
                {
                    // Whatever system the text named, an imported system counts as customized.
                    crs.SystemName = CustomizedSystem;
                    return crs;
                }
            }
            catch (Exception e)
            {
                Log.Logger(this).Error("No coordinate system read: {0}", e.Message);
            }
            return null;
        }

        private void Seed()
        {
            var now = DateTime.UtcNow;
            var ellipsoid = Crs.Wgs84Ellipsoid;
            crud.Create(new EllipsoidEntity
            {
                Name = ellipsoid.Name, EllipsoidEPSG = ellipsoid.EllipsoidEPSG, SemiMajorAxis = ellipsoid.SemiMajorAxis,
                SemiMinorAxis = ellipsoid.SemiMinorAxis, ReadOnly = true, CreatedUtc = now, UpdatedUtc = now
            }, false);
            // 6326 and 4326 are the EPSG codes of the WGS 84 datum and geographic system, used
            // here for both the local and global sides.
            crud.Create(new DatumEntity
            {
                Name = Wgs84Name, Type = DatumType.WGS84, Direction = DatumDirectionType.ToWgs84, Ellipsoid = ellipsoid.Name,
                LocalDatumEPSG = 6326, GlobalDatumEPSG = 6326, LocalGeogCSEPSG = 4326, GlobalGeogCSEPSG = 4326, Default = true,
                FileName = "", LatitudeShiftGridFileName = "", LongitudeShiftGridFileName = "", HeightShiftGridFileName = "",
                ReadOnly = true, CreatedUtc = now, UpdatedUtc = now
            }, false);
            // Each zone's JSON embeds a copy of this datum rather than a reference to the stored
            // datum row.
            var datum = new Datum { Name = Wgs84Name, Type = DatumTransformationTypes.WGS84, Ellipsoid = ellipsoid, GlobalDatumEPSG = 6326 };
            var zones = new List<CoordSysEntity>();
            // North zones come first, then south: 120 rows, named like "33 North" or "33 South".
            foreach (var south in new[] { false, true })
            {
                for (int zone = 1; zone <= 60; zone++)
                {
                    string name = zone + (south ? " South" : " North");
                    var projection = new Projection
                    {
                        Type = ProjectionTypes.TransverseMercator, Parameters = new object[] { 0.0, zone * 6 - 183.0, 0.9996, 500000.0, south ? 10000000.0 : 0.0 }
                    };
                    zones.Add(new CoordSysEntity
                    {
                        SystemName = "UTM", ZoneName = name, ReadOnly = true, CreatedUtc = now, UpdatedUtc = now,
                        Definition = JsonConvert.SerializeObject(new { Name = name, Datum = datum, Projection = projection })
                    });
                }
            }
            crud.Create(zones, false);
            // Written last, so the constructor's version check treats the store as seeded only
            // once everything above is written.
            crud.Create(new DBVersionEntity { Version = 1, DatabaseVersion = 1, CreatedUtc = now, UpdatedUtc = now }, false);
        }
    }
}
