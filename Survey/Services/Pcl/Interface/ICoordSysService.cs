/*
 * Declares the coordinate-system service: read-only catalogs of ellipsoids, datums, geoids and
 * grids, plus creation, saving, lookup and deletion of coordinate reference systems, byte
 * conversion, coordinate transformation and geodata file handling. Systems are built from a datum,
 * geoid, shift grid, projection and horizontal and vertical adjustments. The resulting ICrs is
 * then passed to the transform and factor methods.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

namespace Services.Pcl.Interface
{
    public interface ICoordSysService : IService
    {
        #region EGMs
        IReadOnlyList<Ellipsoid> SupportedEllipsoids { get; }

        IReadOnlyList<Datum> SupportedDatums { get; }

        IReadOnlyList<GeoidModel> SupportedGeoids { get; }

        IReadOnlyList<ShiftGrid> SupportedShiftGrids { get; }

        IReadOnlyList<ProjectionGrid> SupportedProjectionGrids { get; }

        IReadOnlyList<DatumGrid> SupportedDatumGrids { get; }

        IReadOnlyList<int> GlobalDatumEPSGIDList { get; }

        IReadOnlyList<int> DatabaseGlobalDatumEPSGIDList { get; }

        Datum Wgs84Datum { get; }

        Ellipsoid Wgs84Ellipsoid { get; }

        /// <summary>
        /// Returns the parameter descriptions for a projection type; GetDefaultParamValue takes
        /// such a list and returns an object array of values for it.
        /// </summary>
        IReadOnlyList<ProjParamDesc> GetParamDescsByType(ProjectionTypes type);
        ICrs CreateCoordSys(string name, Datum datum, GeoidModel geoid, ShiftGrid shiftGrid, Projection projection, HorizontalAdjustment horiAdjust, VerticalAdjustment vertAdjust);
        ICrs CreateCoordSysOnly(string name, Datum datum, GeoidModel geoid, ShiftGrid shiftGrid, Projection projection, HorizontalAdjustment horiAdjust, VerticalAdjustment vertAdjust);

        /// <summary>
        /// Save and both delete methods report their outcome as a ReturnCode rather than a bool, so
        /// callers check the code itself.
        /// </summary>
        ReturnCode SaveCoordSys(ICrs crs);

        ReturnCode DeleteCoordSysByName(string name);

        ReturnCode DeleteCoordSysById(int id);

        ICrs UpdateCoordSys(string name, Datum datum, GeoidModel geoid, ShiftGrid shiftGrid, Projection projection,
            HorizontalAdjustment horiAdjust, VerticalAdjustment vertAdjust);

        ICrs GetCoordSys(string system, string zone);

        List<string> ListCoordSys(bool withCustomized = false);

        IReadOnlyList<string> GetZoneNamesOfSystem(string system);

        int GetCrsIdByName(string system, string name);

        byte[] GetBytesFromCrs(ICrs crs);

        ICrs GetCrsFromBytes(byte[] bytes);

        IReadOnlyList<ICrs> GetAllCustomizedSystem();

        double[] Transform(ICrs crs, double[] from, CoordinateTypes fromType, CoordinateTypes toType);

        /// <summary>
        /// Unlike the overload above, both epoch values are passed by ref, so the implementation
        /// can write back to the caller's fromTime and toTime.
        /// </summary>
        double[] Transform(ICrs crs, double[] from, CoordinateTypes fromType, ref double fromTime, CoordinateTypes toType, ref double toTime);

        double GetCombinedFactor(ICrs crs, CoordinateTypes fromType, double lat, double lon, double height);
        string CustomizedSystem { get; }

        object[] GetDefaultParamValue(IReadOnlyList<ProjParamDesc> paramDescs);

        ICrs DefaultCrs { get; }
        string GeodataDirPath { get; }

        bool GeofileExists(string fileName);

        /// <summary>
        /// Downloads one named geodata file asynchronously with progress reporting and a
        /// cancellation token, finishing with a ReturnCode.
        /// </summary>
        Task<ReturnCode> DownloadGeodataAsync(string fileName, IProgress<DownloadProgress> progessReporter, CancellationToken ct);

        bool CheckCrsCanTransform(int crsId);

        ICrs GetCrsInfoById(int crsId);

        IReadOnlyList<string> GeoFileDowloadListByCrs(int crsId);

        IReadOnlyList<string> CustomizedGeoFileLostList(int crsId);
        string GetPassword();

        bool SetPassword(string password);
        #endregion
    }
}
