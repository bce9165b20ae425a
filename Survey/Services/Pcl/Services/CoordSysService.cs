/*
 * Passes the screens' coordinate-system requests to the injected CRS manager, with no cache: the
 * properties read the manager on every get. Making a system is split into building it
 * (CreateCoordSysOnly) and storing it (SaveCoordSys), and CreateCoordSys and UpdateCoordSys chain
 * both. User-made systems live under the manager's CustomizedSystem name. The delete, list and
 * customized-lookup methods use that name as their system. The export password is the one value
 * read from and written to the settings store.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

using Services.Pcl.Interface;

namespace Services.Pcl.Services
{
    /// <summary>
    /// The coordinate systems for the screens, over the CRS manager; the password for exported
    /// systems is kept in the settings store.
    /// </summary>
    [Export(typeof(ICoordSysService)), Shared]
    public class CoordSysService : ServiceBase, ICoordSysService
    {
        /// <summary>
        /// Both fields are set once by the constructor and only read after it.
        /// </summary>
        private ICrsManager crsManager = null;
        private IConfigureManager configManager = null;

        [ImportingConstructor]
        public CoordSysService(ICrsManager crsManager, IConfigureManager configManager)
        {
            this.crsManager = crsManager;
            this.configManager = configManager;
        }

        public IReadOnlyList<Ellipsoid> SupportedEllipsoids
        {
            get { return crsManager.EllipsoidList; }
        }

        public IReadOnlyList<Datum> SupportedDatums
        {
            get { return crsManager.DatumList; }
        }

        public IReadOnlyList<GeoidModel> SupportedGeoids
        {
            get { return crsManager.GeoidModelList; }
        }

        public IReadOnlyList<ShiftGrid> SupportedShiftGrids
        {
            get { return crsManager.ShiftGridList; }
        }

        public IReadOnlyList<ProjectionGrid> SupportedProjectionGrids
        {
            get { return crsManager.ProjectionGridList; }
        }

        public IReadOnlyList<DatumGrid> SupportedDatumGrids
        {
            get { return crsManager.DatumGridList; }
        }

        /// <summary>
        /// The global datum the receiver works in: WGS84's.
        /// </summary>
        public IReadOnlyList<int> GlobalDatumEPSGIDList
        {
            // A new one-element array is built on every get.
            get { return new[] { crsManager.Wgs84Datum.GlobalDatumEPSG }; }
        }

        public IReadOnlyList<int> DatabaseGlobalDatumEPSGIDList
        {
            // Collects the global datum EPSG of every datum in the manager's list, each once:
            // datums with ids 1, 1 and 2 give [1, 2]. A new list is built on every get by walking
            // all datums.
            get { return crsManager.DatumList.Select(d => d.GlobalDatumEPSG).Distinct().ToList(); }
        }

        public Datum Wgs84Datum
        {
            get { return crsManager.Wgs84Datum; }
        }

        public Ellipsoid Wgs84Ellipsoid
        {
            get { return crsManager.Wgs84Ellipsoid; }
        }

        public string CustomizedSystem
        {
            get { return crsManager.CustomizedSystem; }
        }

        /// <summary>
        /// WGS84 with no projection: the system of the default id.
        /// </summary>
        public ICrs DefaultCrs
        {
            get { return crsManager.GetCrsById(0); }
        }

        public string GeodataDirPath
        {
            get { return crsManager.GeodataDirPath; }
        }

        public IReadOnlyList<ProjParamDesc> GetParamDescsByType(ProjectionTypes type)
        {
            return crsManager.GetParamDescsByType(type);
        }

        public object[] GetDefaultParamValue(IReadOnlyList<ProjParamDesc> paramDescs)
        {
            // Gives one default per description, in the same order, so the array lines up with
            // paramDescs. An empty list gives an empty array, and a null list throws.
            return paramDescs.Select(d => d.DefaultValue).ToArray();
        }

        public ICrs CreateCoordSys(string name, Datum datum, GeoidModel geoid, ShiftGrid shiftGrid, Projection projection, HorizontalAdjustment horiAdjust, VerticalAdjustment vertAdjust)
        {
            var crs = CreateCoordSysOnly(name, datum, geoid, shiftGrid, projection, horiAdjust, vertAdjust);
            // When the save does not succeed, the built system is dropped and null comes back.
            return SaveCoordSys(crs).IsSuccess() ? crs : null;
        }

        public ICrs CreateCoordSysOnly(string name, Datum datum, GeoidModel geoid, ShiftGrid shiftGrid, Projection projection, HorizontalAdjustment horiAdjust, VerticalAdjustment vertAdjust)
        {
            return crsManager.CreateCustomizedCrs(name, datum, geoid, shiftGrid, projection, horiAdjust, vertAdjust);
        }

        public ReturnCode SaveCoordSys(ICrs crs)
        {
            return crsManager.SaveCustomizedCrs(crs);
        }

        public ICrs UpdateCoordSys(string name, Datum datum, GeoidModel geoid, ShiftGrid shiftGrid, Projection projection,
            HorizontalAdjustment horiAdjust, VerticalAdjustment vertAdjust)
        {
            // Builds and saves a fresh system through CreateCoordSys. Whether a stored one of the
            // same name is replaced is left to SaveCustomizedCrs.
            return CreateCoordSys(name, datum, geoid, shiftGrid, projection, horiAdjust, vertAdjust);
        }

        public ReturnCode DeleteCoordSysByName(string name)
        {
            // The name is looked up only under CustomizedSystem, and the id found, whatever it is,
            // goes straight to DeleteCoordSysById.
            return DeleteCoordSysById(crsManager.GetCrsIdByName(crsManager.CustomizedSystem, name));
        }

        public ReturnCode DeleteCoordSysById(int id)
        {
            return crsManager.DeleteCustomizedCrs(id);
        }

        public ICrs GetCoordSys(string system, string zone)
        {
            return crsManager.GetCrsByName(system, zone);
        }

        public List<string> ListCoordSys(bool withCustomized = false)
        {
            // Without withCustomized, the customized system's name is filtered out: names A, B and
            // the customized one give [A, B]. With it, all three come back.
            return crsManager.GetSystemNames().Where(s => withCustomized || s != crsManager.CustomizedSystem).ToList();
        }

        public IReadOnlyList<string> GetZoneNamesOfSystem(string system)
        {
            return crsManager.GetZoneNamesOfSystem(system);
        }

        public int GetCrsIdByName(string system, string name)
        {
            return crsManager.GetCrsIdByName(system, name);
        }

        public byte[] GetBytesFromCrs(ICrs crs)
        {
            return crsManager.GetBytesFromCrs(crs);
        }

        public ICrs GetCrsFromBytes(byte[] bytes)
        {
            return crsManager.GetCrsFromBytes(bytes);
        }

        public IReadOnlyList<ICrs> GetAllCustomizedSystem()
        {
            // Makes one GetCrsByName call per zone name of the customized system; if it has no
            // zones, the list is empty.
            return crsManager.GetZoneNamesOfSystem(crsManager.CustomizedSystem)
                .Select(name => crsManager.GetCrsByName(crsManager.CustomizedSystem, name)).ToList();
        }

        /// <summary>
        /// The transformed x, y and z, or null when the system cannot transform them.
        /// </summary>
        public double[] Transform(ICrs crs, double[] from, CoordinateTypes fromType, CoordinateTypes toType)
        {
            double x, y, z;
            // from must hold at least three values, as from[0] to from[2] are read; a shorter
            // array throws IndexOutOfRangeException. Nothing is written back into from.
            return crs.Transform(fromType, from[0], from[1], from[2], toType, out x, out y, out z) ? new[] { x, y, z } : null;
        }

        public double[] Transform(ICrs crs, double[] from, CoordinateTypes fromType, ref double fromTime, CoordinateTypes toType, ref double toTime)
        {
            double x, y, z;
            // fromTime and toTime go by ref, so the system may change them, and the caller's
            // variables show the result after the call.
            return crs.Transform(fromType, ref fromTime, from[0], from[1], from[2], toType, ref toTime, out x, out y, out z) ? new[] { x, y, z } : null;
        }

        /// <summary>
        /// The combined factor, or NaN when the system has none.
        /// </summary>
        public double GetCombinedFactor(ICrs crs, CoordinateTypes fromType, double lat, double lon, double height)
        {
            double factor;
            // NaN compares unequal to every value, itself included, so callers must test the
            // result with double.IsNaN.
            return crs.CombinedFactor(fromType, lat, lon, height, out factor) ? factor : double.NaN;
        }

        public bool GeofileExists(string fileName)
        {
            return crsManager.GeofileExists(fileName);
        }

        public Task<ReturnCode> DownloadGeodataAsync(string fileName, IProgress<DownloadProgress> progessReporter, CancellationToken ct)
        {
            return crsManager.DownloadGeodataAsync(fileName, progessReporter, ct);
        }

        public bool CheckCrsCanTransform(int crsId)
        {
            var crs = crsManager.GetCrsById(crsId);
            // Also false when no system has that id.
            return crs != null && crs.CanTransform;
        }

        public ICrs GetCrsInfoById(int crsId)
        {
            return crsManager.GetCrsById(crsId);
        }

        /// <summary>
        /// The geodata files of a predefined system that are not in the geodata folder.
        /// </summary>
        public IReadOnlyList<string> GeoFileDowloadListByCrs(int crsId)
        {
            var crs = crsManager.GetCrsById(crsId);
            // Each listed file is checked against the geodata folder through GeofileExists. An
            // unknown id gives an empty list, not null, so the result can be looped over at once.
            return crs == null ? new List<string>() : crs.PreDefinedGeofiles.Where(f => !crsManager.GeofileExists(f)).ToList();
        }

        public IReadOnlyList<string> CustomizedGeoFileLostList(int crsId)
        {
            var crs = crsManager.GetCrsById(crsId);
            // Makes the same check over the system's customized geofiles.
            return crs == null ? new List<string>() : crs.CustomizedGeofiles.Where(f => !crsManager.GeofileExists(f)).ToList();
        }

        public string GetPassword()
        {
            string password;
            // When the store holds no value under the key, an empty string is returned instead of
            // null.
            return configManager.TryGetValue(ConfigTags.CoordinateSystemEncryption, out password).IsSuccess() ? password : "";
        }

        public bool SetPassword(string password)
        {
            string stored;
            // Reads first to choose the write: Update when the key is already stored, Add when it
            // is not. The result is true only when the chosen write succeeds; the read's outcome
            // only picks the branch.
            return (configManager.TryGetValue(ConfigTags.CoordinateSystemEncryption, out stored).IsSuccess()
                ? configManager.Update(ConfigTags.CoordinateSystemEncryption, password)
                : configManager.Add(ConfigTags.CoordinateSystemEncryption, password)).IsSuccess();
        }
    }
}
