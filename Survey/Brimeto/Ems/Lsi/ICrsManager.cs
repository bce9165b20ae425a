using System;
using System.Collections.Generic;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{
    [Code(Developers.Peter)]
    public interface ICrsManager : IManager
    {
        Ellipsoid Wgs84Ellipsoid { get; }
        Datum Wgs84Datum { get; }
        string CustomizedSystem { get; }
        string GeodataDirPath { get; }

        IReadOnlyList<Ellipsoid> EllipsoidList { get; }
        IReadOnlyList<Datum> DatumList { get; }
        IReadOnlyList<GeoidModel> GeoidModelList { get; }
        IReadOnlyList<ShiftGrid> ShiftGridList { get; }
        IReadOnlyList<DatumGrid> DatumGridList { get; }
        IReadOnlyList<ProjectionGrid> ProjectionGridList { get; }

        IReadOnlyList<ProjParamDesc> GetParamDescsByType(ProjectionTypes type);

        IReadOnlyList<string> GetSystemNames();
        IReadOnlyList<string> GetZoneNamesOfSystem(string system);
        int GetCrsIdByName(string system, string name);

        string GetJxlFromCrs(CoordinateSystemType coordinateSystemType, ICrs crs, bool isSouthAzimuthGridOnly);
        byte[] GetBytesFromCrs(ICrs crs);

        ICrs GetCrsById(int id);
        ICrs GetCrsFromJxl(string jxlXml);
        ICrs GetCrsByName(string system, string name);
        ICrs GetCrsFromBytes(byte[] bytes);

        ICrs CreateCustomizedCrs(string name, Datum datum, GeoidModel geoid,
            ShiftGrid shiftGrid, Projection projection, HorizontalAdjustment horiAdjust, VerticalAdjustment vertAdjust);
        ReturnCode SaveCustomizedCrs(ICrs crs);
        ReturnCode DeleteCustomizedCrs(int id);

        bool GeofileExists(string fileName);

#if !WINDOWS_PHONE && !WPF
        System.Threading.Tasks.Task<ReturnCode> DownloadGeodataAsync(string fileName, IProgress<DownloadProgress> progessReporter, System.Threading.CancellationToken ct);
#endif
    }
}
