using System;

using Brimeto.Ems.Bsi.Sensors;

using Services.Pcl.Poco;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The program's own settings, each read with a default written on first use.
    /// </summary>
    public interface IUtilService : IService
    {
        DateTime GetLicenseOnlineCheckDate();

        bool SetLicenseOnlineCheckDate(DateTime date);

        PositionInstrumentType GetInstrumentType();

        bool SetInstrumentType(PositionInstrumentType instrumentType);

        MapSettingsPoco GetMapSettings();

        bool SetMapSettings(MapSettingsPoco poco);

        /// <summary>
        /// True when the position lies inside the first ring of the WKT polygon (longitude,
        /// latitude).
        /// </summary>
        bool IsInChina(PointPoco position, string wkt);
    }
}
