/*
 * Reads and writes persisted application settings through a configuration manager. It also offers
 * a point-in-polygon test for a ring read from WKT text. Each setting is stored as serialized text
 * under its own ConfigTags key. A getter reads and deserializes the entry; if the key is missing,
 * a private Create method adds a default, reads it back, and removes the key again when that read
 * fails. Setters serialize the value and update the entry. Exceptions are logged and turned into a
 * fallback return value rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Composition;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

using Utils.Pcl;
using Utils.Pcl.Methods;

using Services.Pcl.Poco;
using Services.Pcl.Interface;
using Services.Pcl.Utils;
using Brimeto.Ems.Bsi.Sensors;

namespace Services.Pcl.Services
{
    /// <summary>
    /// Exported to the System.Composition container as IUtilService and marked Shared, so every
    /// importer receives one common instance.
    /// </summary>
    [Export(typeof(IUtilService)), Shared]
    public class UtilService : ServiceBase, IUtilService
    {
        /************************************************************/
        #region Declaration
        private IConfigureManager configManager = null;
        /// <summary>
        /// In this class it is used only to supply the download directory as the default
        /// post-processing directory.
        /// </summary>
        private IGnssInstrumentManager instrumentManager = null;
        #endregion
        /************************************************************/
        #region Constructor
        [ImportingConstructor]
        public UtilService(IConfigureManager configManager,
            IGnssInstrumentManager instrumentManager,
            [Import("PicturesDirectoryPath")] string picturesDirPath)
        {
            //Property
            this.configManager = configManager;
            this.instrumentManager = instrumentManager;
            // The pictures path is injected by the contract name PicturesDirectoryPath rather than
            // by type.
            this.picturesDirPath = picturesDirPath;
        }
        #endregion
        /************************************************************/
        #region Implements PicturesDirPath

        private string picturesDirPath = null;
        /// <summary>
        /// Read-only; it returns the path given at construction.
        /// </summary>
        public string PicturesDirPath
        {
            get { return picturesDirPath; }
        }
        #endregion
        /************************************************************/
        #region LicenseOnlineCheckDate
        /// <summary>
        /// Get online license check date from Configuration.
        /// </summary>
        public DateTime GetLicenseOnlineCheckDate()
        {
            // A missing key leads to creation of the default entry. Any exception thrown here is
            // logged and gives DateTime.MinValue, which is also the stored default.
            try
            {
                string content = string.Empty;

                if (configManager.TryGetValue(ConfigTags.LicenseOnlineCheckDate, out content).IsSuccess() == false)
                    return CreateLicenseOnlineCheckDate();

                return ServiceMethod.DeserialContent<DateTime>(content);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Stores DateTime.MinValue as the default and returns DateTime.MinValue in every branch:
        /// when the add succeeds, when the read-back fails and when the add fails. After a failed
        /// read-back the new key is removed, so the next get attempts creation again.
        /// </summary>
        private DateTime CreateLicenseOnlineCheckDate()
        {
            string content = ServiceMethod.SerialContent<DateTime>(DateTime.MinValue);

            if (configManager.Add(ConfigTags.LicenseOnlineCheckDate, content, false).IsSuccess())
            {
                string result;
                if (configManager.TryGetValue(ConfigTags.LicenseOnlineCheckDate, out result).IsSuccess() == false)
                {
                    configManager.Remove(ConfigTags.LicenseOnlineCheckDate);
                    return DateTime.MinValue;
                }
                return DateTime.MinValue;
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// Only updates the existing entry and does not create the key first. It returns false when
        /// the update reports failure or serialization throws.
        /// </summary>
        public bool SetLicenseOnlineCheckDate(DateTime date)
        {
            try
            {
                string content = ServiceMethod.SerialContent<DateTime>(date);

                return configManager.Update(ConfigTags.LicenseOnlineCheckDate, content).IsSuccess();
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return false;
            }
        }
        #endregion
        /************************************************************/
        #region OpticalLicenseDate
        /// <summary>
        /// Get optical license date from Configuration.
        /// </summary>
        public DateTime GetOpticalLicenseDate()
        {
            // Same pattern as the license check date: a missing key creates a MinValue default,
            // and errors give DateTime.MinValue.
            try
            {
                string content = string.Empty;

                if (configManager.TryGetValue(ConfigTags.OpticalLicenseDate, out content).IsSuccess() == false)
                    return CreateOpticalLicenseDate();
                
                return ServiceMethod.DeserialContent<DateTime>(content);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Returns DateTime.MinValue in every branch. A failed read-back removes the key that was
        /// just added.
        /// </summary>
        private DateTime CreateOpticalLicenseDate()
        {
            string content = ServiceMethod.SerialContent<DateTime>(DateTime.MinValue);

            if (configManager.Add(ConfigTags.OpticalLicenseDate, content, false).IsSuccess())
            {
                string result;
                if (configManager.TryGetValue(ConfigTags.OpticalLicenseDate, out result).IsSuccess() == false)
                {
                    configManager.Remove(ConfigTags.OpticalLicenseDate);
                    return DateTime.MinValue;
                }
                return DateTime.MinValue; 
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// Updates the stored entry, returning false on update failure or on an exception.
        /// </summary>
        public bool SetOpticalLicenseDate(DateTime date)
        {
            try
            {
                string content = ServiceMethod.SerialContent<DateTime>(date);

                return configManager.Update(ConfigTags.OpticalLicenseDate, content).IsSuccess();
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return false;
            }
        }
        #endregion
        /************************************************************/
        #region Instrument type
        public PositionInstrumentType GetInstrumentType()
        {
            // The fallback on error is EMS, while a newly created entry stores ExternalBluetooth.
            try
            {
                string content = string.Empty;

                if (configManager.TryGetValue(ConfigTags.InstrumentType, out content).IsSuccess() == false)
                    return CreateInstrumentType();

                return ServiceMethod.DeserialContent<PositionInstrumentType>(content);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return PositionInstrumentType.EMS;
            }
        }
        /// <summary>
        /// Only updates the existing entry, returning false on update failure or on an exception.
        /// </summary>
        public bool SetInstrumentType(PositionInstrumentType instrumentType)
        {
            try
            {
                string content = ServiceMethod.SerialContent<PositionInstrumentType>(instrumentType);

                return configManager.Update(ConfigTags.InstrumentType, content).IsSuccess();
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Example: on a first run with no entry, Add stores ExternalBluetooth, and if the
        /// read-back succeeds, ExternalBluetooth is returned. If either the add or the read-back
        /// fails, EMS is returned, and after a failed read-back the key is removed.
        /// </summary>
        private PositionInstrumentType CreateInstrumentType()
        {
            string content = ServiceMethod.SerialContent<PositionInstrumentType>(PositionInstrumentType.ExternalBluetooth);

            if ( configManager.Add(ConfigTags.InstrumentType,content, false).IsSuccess() )
            {
                string result;
                if (configManager.TryGetValue(ConfigTags.InstrumentType, out result).IsSuccess() == false)
                {
                    configManager.Remove(ConfigTags.InstrumentType);
                    return PositionInstrumentType.EMS;
                }
                return PositionInstrumentType.ExternalBluetooth;
            }
            return PositionInstrumentType.EMS;
        }
        #endregion
        /************************************************************/
        #region Language
        /// <summary>
        /// Get current language set.
        /// </summary>
        public LanguagePoco GetLanguage()
        {
            // Declared outside the try so that the catch can also log the raw stored text.
            string content = string.Empty;
            // Returns null when creation or deserialization fails, so callers receive a null
            // LanguagePoco in those cases.
            try
            {
                if (configManager.TryGetValue(ConfigTags.Language, out content).IsSuccess() == false)
                    return CreateLanguage();

                return ServiceMethod.DeserialContent<LanguagePoco>(content);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                Log.Logger(this).Error(content);
                return null;
            }
        }
        /// <summary>
        /// Save Language set.
        /// </summary>
        public bool SetLanguage(LanguagePoco languagePoco)
        {
            // Serializes the given settings and updates the entry, returning false on failure or
            // on an exception.
            try
            {
                string content = ServiceMethod.SerialContent<LanguagePoco>(languagePoco);

                return configManager.Update(ConfigTags.Language, content).IsSuccess();
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// The default language is LanguageList.Auto. That same object is returned only when both
        /// the add and the read-back succeed; otherwise the result is null.
        /// </summary>
        private LanguagePoco CreateLanguage()
        {
            LanguagePoco poco = new LanguagePoco(){ Language = LanguageList.Auto };

            string content = ServiceMethod.SerialContent<LanguagePoco>(poco);

            if ( configManager.Add(ConfigTags.Language,content, false).IsSuccess() )
            {
                string result;
                if (configManager.TryGetValue(ConfigTags.Language, out result).IsSuccess() == false)
                {
                    configManager.Remove(ConfigTags.Language);
                    return null;
                }
                return poco;
            }
            return null;
        }
        #endregion
        /************************************************************/
        #region CameraViewParameters
        public CameraViewParameter GetCameraViewParameters()
        {
            // Kept outside the try so that the catch can log the stored text alongside the
            // exception.
            string content = string.Empty;
            try
            {
                if (configManager.TryGetValue(ConfigTags.CameraViewParameters, out content).IsSuccess() == false)
                    return CreateCameraViewParameters();

                return ServiceMethod.DeserialContent<CameraViewParameter>(content);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                Log.Logger(this).Error(content);
                return null;
            }
        }
        /// <summary>
        /// Ensures the entry exists, creating the default when TryGetValue fails, and then updates
        /// it with the new value. The creation result is ignored, so the update is attempted even
        /// if creation failed.
        /// </summary>
        public bool SetCameraViewParameters(CameraViewParameter cameraViewParameter)
        {
            try
            {
                string content = string.Empty;
                if (configManager.TryGetValue(ConfigTags.CameraViewParameters, out content).IsSuccess() == false)
                    CreateCameraViewParameters();
                
                string newContent = ServiceMethod.SerialContent<CameraViewParameter>(cameraViewParameter);

                return configManager.Update(ConfigTags.CameraViewParameters, newContent).IsSuccess();
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// The default comes from GetCameraViewGenericParameters. That object is returned on
        /// success, and null is returned if the add or the read-back fails.
        /// </summary>
        private CameraViewParameter CreateCameraViewParameters()
        {
            CameraViewParameter viewParameter = GetCameraViewGenericParameters();

            string content = ServiceMethod.SerialContent<CameraViewParameter>(viewParameter);

            if (configManager.Add(ConfigTags.CameraViewParameters, content, false).IsSuccess())
            {
                string result;
                if (configManager.TryGetValue(ConfigTags.CameraViewParameters, out result).IsSuccess() == false)
                {
                    configManager.Remove(ConfigTags.CameraViewParameters);
                    return null;
                }
                return viewParameter;
            }
            return null;
        }
        /// <summary>
        /// Builds a new instance on each call, so changing the result does not affect later
        /// defaults.
        /// </summary>
        public CameraViewParameter GetCameraViewGenericParameters()
        {
            return new CameraViewParameter()
            {
                Ax = -12,
                Bx = 1525,
                Ay = -177,
                By = 3172,
            };
        }
        #endregion
        /************************************************************/
        #region VersionNoSaved
        /// <summary>
        /// Get Version No Saved from Configuration.
        /// </summary>
        public int GetVersionNoSaved()
        {
            // A missing key creates a default of 0, and errors also give 0. A result of 0
            // therefore does not tell a stored 0 apart from a failure.
            try
            {
                string content = string.Empty;

                if (configManager.TryGetValue(ConfigTags.VersionNoSaved, out content).IsSuccess() == false)
                    return CreateVersionNoSaved();
                
                return ServiceMethod.DeserialContent<int>(content);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return 0;
            }
        }
        /// <summary>
        /// Only updates the existing entry, returning false on update failure or on an exception.
        /// </summary>
        public bool SetVersionNoSaved(int  versionNoSaved)
        {
            try
            {
                string content = ServiceMethod.SerialContent<int>(versionNoSaved);

                return configManager.Update(ConfigTags.VersionNoSaved, content).IsSuccess();
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Returns 0 in every branch. A failed read-back removes the new key.
        /// </summary>
        private int CreateVersionNoSaved()
        {
            string content = ServiceMethod.SerialContent<int>(0);

            if (configManager.Add(ConfigTags.VersionNoSaved, content, false).IsSuccess())
            {
                string result;
                if (configManager.TryGetValue(ConfigTags.VersionNoSaved, out result).IsSuccess() == false)
                {
                    configManager.Remove(ConfigTags.VersionNoSaved);
                    return 0;
                }
                return 0;
            }
            return 0;
        }
        #endregion
        #region MapSettings
        /// <summary>
        /// Returns null if creating the default or deserializing the stored text fails.
        /// </summary>
        public MapSettingsPoco GetMapSettings()
        {
            try
            {
                string content = string.Empty;

                if (configManager.TryGetValue(ConfigTags.MapSettings, out content).IsSuccess() == false)
                    return CreateMapSettings();

                return ServiceMethod.DeserialContent<MapSettingsPoco>(content);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Only updates the existing entry, returning false on update failure or on an exception.
        /// </summary>
        public bool SetMapSettings(MapSettingsPoco poco)
        {
            try
            {
                string content = ServiceMethod.SerialContent<MapSettingsPoco>(poco);

                return configManager.Update(ConfigTags.MapSettings, content).IsSuccess();
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// The default map settings use zoom level 18 for both the map and the road map, with auto
        /// scroll off. The object is returned only when the add and the read-back succeed;
        /// otherwise the result is null.
        /// </summary>
        private MapSettingsPoco CreateMapSettings()
        {
            MapSettingsPoco poco = new MapSettingsPoco();
            poco.ZoomLevel = 18;
            poco.RoadMapZoomLevel = 18;
            poco.AutoScroll = false;
            string content = ServiceMethod.SerialContent<MapSettingsPoco>(poco);

            if (configManager.Add(ConfigTags.MapSettings, content, false).IsSuccess())
            {
                string result;
                if (configManager.TryGetValue(ConfigTags.MapSettings, out result).IsSuccess() == false)
                {
                    configManager.Remove(ConfigTags.MapSettings);
                    return null;
                }
                return poco;
            }
            return null;
        }
        #endregion
        /************************************************************/
        #region Post Processing
        /// <summary>
        /// Get Post Processing Directory.
        /// </summary>
        public string GetPostProcessingDirectory()
        {
            // Returns the stored directory, the download directory on first creation, or an empty
            // string on any failure.
            try
            {
                string content = string.Empty;

                if (configManager.TryGetValue(ConfigTags.PostProcessingDirectory, out content).IsSuccess() == false)
                    return CreatePostProcessingDirectory();

                return ServiceMethod.DeserialContent<string>(content);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return string.Empty;
            }
        }
        /// <summary>
        /// Set Post Processing Directory.
        /// </summary>
        public bool SetPostProcessingDirectory(string directory)
        {
            // Creates the default entry first when the key is missing, then overwrites it with the
            // given directory.
            try
            {
                string content = string.Empty;
                if (configManager.TryGetValue(ConfigTags.PostProcessingDirectory, out content).IsSuccess() == false)
                    CreatePostProcessingDirectory();

                string content2 = ServiceMethod.SerialContent<string>(directory);

                return configManager.Update(ConfigTags.PostProcessingDirectory, content2).IsSuccess();
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Create Post Processing Directory.
        /// </summary>
        private string CreatePostProcessingDirectory()
        {
            // The stored default is the instrument download directory, which a successful first
            // creation also returns. Later reads return the same stored directory.
            string content = ServiceMethod.SerialContent<string>(instrumentManager.DownloadDirectory);

            // A failed read-back removes the added key and yields an empty string; a failed add
            // also yields an empty string.
            if (configManager.Add(ConfigTags.PostProcessingDirectory, content, false).IsSuccess())
            {
                string result;
                if (configManager.TryGetValue(ConfigTags.PostProcessingDirectory, out result).IsSuccess() == false)
                {
                    configManager.Remove(ConfigTags.PostProcessingDirectory);
                    return string.Empty;
                }
                return instrumentManager.DownloadDirectory;
            }
            return string.Empty;
        }
        #endregion
        /************************************************************/
        #region IsInChina
        public bool IsInChina(PointPoco position, string wkt)
        {
            // Parses the WKT ring and runs the winding-number test. A nonzero winding number
            // counts as inside, and zero counts as outside.
            return wn_PnPoly(position, this.ReadWkt(wkt)) != 0;
        }

        /// <summary>
        /// Takes the text between the last "(" and the first ")", splits it on commas into
        /// coordinate pairs, and splits each pair on a space. The first number is read as longitude
        /// and the second as latitude. Example: POLYGON((0 0,10 0,10 10,0 10,0 0)) gives five
        /// points, the last repeating the first.
        /// </summary>
        private List<PointPoco> ReadWkt(string wkt)
        {
            List<PointPoco> pointPocos = new List<PointPoco>();
            string[] strArray1 = wkt.Substring(wkt.LastIndexOf("(") + 1, wkt.IndexOf(")") - wkt.LastIndexOf("(") - 1).Split(',');
            for (int index1 = 0; index1 < strArray1.Length; ++index1)
            {
                string[] strArray2 = strArray1[index1].Split(' ');
                pointPocos.Add(new PointPoco()
                {
                    Longitude = ValueParseMethods.DoubleParse(strArray2[0].Trim()),
                    Latitude = ValueParseMethods.DoubleParse(strArray2[1].Trim())
                });
            }
            return pointPocos;
        }

        /// <summary>
        /// Cross product of p0 to p1 and p0 to p2, with longitude as x and latitude as y. It is
        /// positive when p2 lies left of the directed line from p0 to p1, negative when it lies
        /// right, and zero when it is on the line. Example: p0 (10,0), p1 (10,10) and p2 (5,5) give
        /// 0*5 - (-5)*10 = 50, so p2 is on the left.
        /// </summary>
        private double isLeft(PointPoco p0, PointPoco p1, PointPoco p2)
        {
            return (p1.Longitude - p0.Longitude) * (p2.Latitude - p0.Latitude) - (p2.Longitude - p0.Longitude) * (p1.Latitude - p0.Latitude);
        }

        /// <summary>
        /// the cn = number of crossings.
        /// if the cn is even, return 0. if the cn is odd, return 1.
        /// </summary>
        private double cn_PnPoly(PointPoco P, List<PointPoco> V)
        {
            // Counts edges that straddle the point's latitude and whose crossing longitude lies
            // east of the point. The straddle test includes an edge's lower endpoint and excludes
            // its upper one, so a vertex shared by two edges is counted once. Example: edge
            // (10,0)-(10,10) with point (5,5) gives a fraction of 0.5 and a crossing longitude of
            // 10; since 5 < 10, one crossing is counted.
            int num = 0;
            for (int index = 0; index < V.Count - 1; ++index)
            {
                if ((V[index].Latitude.CompareTo(P.Latitude) <= 0 && V[index + 1].Latitude.CompareTo(P.Latitude) > 0) || (V[index].Latitude.CompareTo(P.Latitude) > 0 && V[index + 1].Latitude.CompareTo(P.Latitude) <= 0))
                {
                    // This is the fraction along the edge at which it reaches the point's
                    // latitude. The straddle test guarantees that the two endpoint latitudes
                    // differ, so the divisor is nonzero.
                    double num2 = (P.Latitude - V[index].Latitude) / (V[index + 1].Latitude - V[index].Latitude);
                    if (P.Longitude.CompareTo(V[index].Longitude + num2 * (V[index + 1].Longitude - V[index].Longitude)) < 0)
                        ++num;
                }
            }
            return (double)(num & 1);
        }

        /// <summary>
        /// winding number test for a point in a polygon.
        /// if the wn = 0, return 0. the point is outside the polygon
        /// if the wn != 0, return 1. the point is in the polygon
        /// </summary>
        private int wn_PnPoly(PointPoco P, List<PointPoco> V)
        {
            // Walks each edge from V[index] to V[index + 1], so the closing edge counts only when
            // the last vertex repeats the first, as in a closed WKT ring. An upward edge with the
            // point on its left adds one, and a downward edge with the point on its right
            // subtracts one.
            int num = 0;
            for (int index = 0; index < V.Count - 1; ++index)
            {
                if (V[index].Latitude.CompareTo(P.Latitude) <= 0)
                {
                    if (V[index + 1].Latitude.CompareTo(P.Latitude) > 0 && this.isLeft(V[index], V[index + 1], P).CompareTo(0.0) > 0)
                        ++num;
                }
                else if (V[index + 1].Latitude.CompareTo(P.Latitude) <= 0 && this.isLeft(V[index], V[index + 1], P).CompareTo(0.0) < 0)
                    --num;
            }
            // Example: for the square (0,0),(10,0),(10,10),(0,10),(0,0) and point (5,5), only the
            // upward edge (10,0)-(10,10) has isLeft 50 > 0, so it adds one. The downward edge
            // (0,10)-(0,0) has isLeft 50, which is not below zero, so the result is 1 and the
            // point is inside.
            return num;
        }
        #endregion
    }
}
