using System;

using Brimeto.Ems.Bsi.Sensors;

using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The program's own settings, each read with a default written on first use.
    /// </summary>
    public interface IUtilService : IService
    {
        string PicturesDirPath { get; }

        DateTime GetLicenseOnlineCheckDate();

        bool SetLicenseOnlineCheckDate(DateTime date);

        DateTime GetOpticalLicenseDate();

        bool SetOpticalLicenseDate(DateTime date);

        PositionInstrumentType GetInstrumentType();

        bool SetInstrumentType(PositionInstrumentType instrumentType);

        LanguagePoco GetLanguage();

        bool SetLanguage(LanguagePoco languagePoco);

        CameraViewParameter GetCameraViewParameters();

        bool SetCameraViewParameters(CameraViewParameter cameraViewParameter);

        CameraViewParameter GetCameraViewGenericParameters();

        int GetVersionNoSaved();

        bool SetVersionNoSaved(int versionNoSaved);

        MapSettingsPoco GetMapSettings();

        bool SetMapSettings(MapSettingsPoco poco);

        string GetPostProcessingDirectory();

        bool SetPostProcessingDirectory(string directory);

        /// <summary>
        /// True when the position lies inside the first ring of the WKT polygon (longitude,
        /// latitude).
        /// </summary>
        bool IsInChina(PointPoco position, string wkt);
    }
}
