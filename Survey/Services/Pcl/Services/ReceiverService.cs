/*
 * Bridges a GNSS receiver manager to the rest of the app. It relays the manager's satellite,
 * reference-station, logging, RTX, survey-state and download events to its own subscribers, and
 * caches the latest satellite list, reference station and logging state. Datum RTCM parameter and
 * grid-residual messages are collected until a complete set has arrived. That set is then
 * reconciled with an RTD file in the geodata directory, and subscribers are asked before the file
 * is written. Rover and base link configurations and survey report settings are kept as serialized
 * objects in the configuration store, under a key prefix plus name or under a fixed default key.
 * StartRtkRtx flattens one configuration object into the argument list of the manager's RTX or RTK
 * start call. Handlers are attached in the constructor and detached in ReleaseManagedResources,
 * and many device calls first check IsReady.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.IoImpl.Rtd;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;

namespace Services.Pcl.Services
{
    /// <summary>
    /// Exported through System.Composition as a shared part, so the container hands out one
    /// instance for IReceiverService and every consumer sees the same cached state and events.
    /// </summary>
    [Shared]
    [Export(typeof(IReceiverService))]
    public class ReceiverService : ServiceBase, IReceiverService
    {
        /// <summary>
        /// Raised with the list stored in LastSatelliteStatus, which is a new copy for each update
        /// from the instrument manager.
        /// </summary>
        public event Action<List<SatelliteDetails>> OnSatelliteStatusChanged;

        public event Action<ReferenceStation> OnReferenceStationStatusChanged;

        /// <summary>
        /// UpdateRtd takes the handler's return value as the "show" flag. With no subscriber it is
        /// false; with several, the last handler's return value wins.
        /// </summary>
        public event Func<bool> OnDatumRtcmRecieved;

        /// <summary>
        /// Arguments are edit type, RTD file name, show flag and a callback. Edit type is 2 when no
        /// readable file existed and one was built from the messages, 1 when the stored file's
        /// parameters differ, and 0 when only the grid changed. Calling the callback with true
        /// writes the file into the geodata directory; false leaves disk untouched.
        /// </summary>
        public event Action<int, string, bool, Action<bool>> OnDatumRtcmUpdate;

        /// <summary>
        /// Raised after LoggingState has been updated from the same log info, so handlers can read
        /// either one.
        /// </summary>
        public event Action<StaticLogInfo> OnLogInfoUpdate;

        public event Action<RtxInitializationState> OnRtxQuickStartInitializationChanged;

        public event Action<GnssSurveyState> OnSurveyStateChanged;
        /// <summary>
        /// Forwards the manager's progress value unchanged; its scale comes from the instrument
        /// manager.
        /// </summary>
        public event Action<int> OnDownloadFileProgress;
        /// <summary>
        /// Updated in place by the log info handler. SurveyType is only refreshed while logging is
        /// active, so after logging stops it still holds the last active survey type.
        /// </summary>
        public LoggingState LoggingState { get; set; } = new LoggingState();

        /// <summary>
        /// Source of every device event and operation here; IsReady and several properties read
        /// straight through to it.
        /// </summary>
        private IGnssInstrumentManager instrumentManager;
        /// <summary>
        /// Key/value store behind the rover, base and survey report settings; results are checked
        /// with IsSuccess.
        /// </summary>
        private IConfigureManager configManager;
        private IPositionManager positionManager;
        /// <summary>
        /// Only used for GeodataDirPath, the folder where RTD files are looked up and written.
        /// </summary>
        private ICrsManager crsManager;

        /// <summary>
        /// InitFields runs before InitEvent, so LastSatelliteStatus is an empty list rather than
        /// null if read before the first satellite update.
        /// </summary>
        [ImportingConstructor]
        public ReceiverService(IGnssInstrumentManager instrumentManager, IConfigureManager configManager, IPositionManager positionManager, ICrsManager crsManager)
        {
            this.instrumentManager = instrumentManager;
            this.configManager = configManager;
            this.positionManager = positionManager;
            this.crsManager = crsManager;

            InitFields();
            InitEvent();
        }

        /// <summary>
        /// Detaches exactly the eight handlers InitEvent attached. Without this the instrument
        /// manager would keep this service alive and keep calling it. Exceptions are logged and
        /// swallowed, so release always completes.
        /// </summary>
        protected override void ReleaseManagedResources()
        {
            try
            {
                if (instrumentManager != null)
                {
                    instrumentManager.OnSatellitesUpdate -= instrumentManager_OnSatellitesUpdate;
                    instrumentManager.OnReferenceStationUpdate -= instrumentManager_OnReferenceStationUpdate;
                    instrumentManager.OnDatumRtcmParametersUpdate -= InstrumentManager_OnDatumRtcmParametersUpdate;
                    instrumentManager.OnDatumRtcmGridResidualsUpdate -= InstrumentManager_OnDatumRtcmGridResidualsUpdate;
                    instrumentManager.OnLogInfoUpdate -= instrumentManager_OnLogInfoUpdate;
                    instrumentManager.OnRtxInitializationStateChanged -= InstrumentManager_OnRtxInitializationStateChanged;
                    instrumentManager.SurveyStateChanged -= InstrumentManager_SurveyStateChanged;
                    instrumentManager.OnDownloadFileProgress -= InstrumentManager_OnDownloadFileProgress;
                }
            }
            catch (Exception e)
            {
                this.Logger().Error("" + e);
            }
        }

        private void InitFields()
        {
            LastSatelliteStatus = new List<SatelliteDetails>();
        }

        private void InitEvent()
        {
            // Each subscription below pairs with an unsubscription in ReleaseManagedResources;
            // adding a handler here needs a matching removal there.
            instrumentManager.OnSatellitesUpdate += instrumentManager_OnSatellitesUpdate;

            instrumentManager.OnReferenceStationUpdate += instrumentManager_OnReferenceStationUpdate;

            instrumentManager.OnDatumRtcmParametersUpdate += InstrumentManager_OnDatumRtcmParametersUpdate;
            instrumentManager.OnDatumRtcmGridResidualsUpdate += InstrumentManager_OnDatumRtcmGridResidualsUpdate;

            instrumentManager.OnLogInfoUpdate += instrumentManager_OnLogInfoUpdate;

            instrumentManager.OnRtxInitializationStateChanged += InstrumentManager_OnRtxInitializationStateChanged;
            instrumentManager.SurveyStateChanged += InstrumentManager_SurveyStateChanged;
            instrumentManager.OnDownloadFileProgress += InstrumentManager_OnDownloadFileProgress;
        }

        private void InstrumentManager_OnDownloadFileProgress(int obj)
        {
            OnDownloadFileProgress?.Invoke(obj);
        }

        private void InstrumentManager_SurveyStateChanged(GnssSurveyState obj)
        {
            OnSurveyStateChanged?.Invoke(obj);
        }

        private void InstrumentManager_OnRtxInitializationStateChanged(RtxInitializationState obj)
        {
            OnRtxQuickStartInitializationChanged?.Invoke(obj);
        }

        /// <summary>
        /// The state is compared with "Active" exactly and case-sensitively. Any other value clears
        /// IsLogging but keeps the previous SurveyType.
        /// </summary>
        void instrumentManager_OnLogInfoUpdate(StaticLogInfo obj)
        {
            if (obj.Logstate == "Active")
            {
                LoggingState.IsLogging = true;
                LoggingState.SurveyType = obj.SurveyType;
            }
            else
            {
                LoggingState.IsLogging = false;
            }
            OnLogInfoUpdate?.Invoke(obj);
        }

        /// <summary>
        /// The cached station is cleared again by a successful StartRtkRtx, so only stations
        /// reported after the new start stay cached.
        /// </summary>
        void instrumentManager_OnReferenceStationUpdate(ReferenceStation obj)
        {
            ReferenceStation = obj;
            OnReferenceStationStatusChanged?.Invoke(obj);
        }

        /// <summary>
        /// Latest parameter message received; kept after use so a later grid-residual message can
        /// be paired with it.
        /// </summary>
        DatumRtcmParameters datumRtcmParameters;

        /// <summary>
        /// Latest grid-residual message; only consulted when the parameter message's lowest
        /// transformation bit is set.
        /// </summary>
        DatumRtcmGridResiduals datumRtcmGridResiduals;

        /// <summary>
        /// Set by the two datum handlers and both cleared at the start of UpdateRtd, so each file
        /// check needs fresh messages.
        /// </summary>
        bool isDatumRtcmParametersNew;
        bool isDatumRtcmGridResidualsNew;

        /// <summary>
        /// Example: parameters arrive with InvolvedTransformationMessages 0, so IsUpdateRtd is true
        /// and the file is checked at once. With value 1 the check waits until grid residuals have
        /// also arrived.
        /// </summary>
        private void InstrumentManager_OnDatumRtcmParametersUpdate(DatumRtcmParameters obj)
        {
            datumRtcmParameters = obj;
            isDatumRtcmParametersNew = true;
            if (IsUpdateRtd())
            {
                UpdateRtd();
            }
        }

        /// <summary>
        /// Grid residuals alone never start a check, because IsUpdateRtd needs a fresh parameter
        /// message. If residuals come first and parameters with bit 1 later, the check runs when
        /// the parameters arrive.
        /// </summary>
        private void InstrumentManager_OnDatumRtcmGridResidualsUpdate(DatumRtcmGridResiduals obj)
        {
            datumRtcmGridResiduals = obj;
            isDatumRtcmGridResidualsNew = true;
            if (IsUpdateRtd())
            {
                UpdateRtd();
            }
        }

        /// <summary>
        /// Truth table: no new parameters gives false. New parameters with bit 1 clear give true.
        /// New parameters with bit 1 set give true only when new grid residuals are also flagged.
        /// </summary>
        private bool IsUpdateRtd()
        {
            bool b = false;
            if (isDatumRtcmParametersNew)
            {
                if ((datumRtcmParameters.InvolvedTransformationMessages & 1) == 1)
                {
                    if (isDatumRtcmGridResidualsNew)
                    {
                        b = true;
                    }
                }
                else
                {
                    b = true;
                }
            }
            return b;
        }

        /// <summary>
        /// Serializes UpdateRtd, which can be entered from either datum handler and from
        /// TestBroadcastRtcm.
        /// </summary>
        object lockObj = new object();

        /// <summary>
        /// Returns false when no file name can be built, when building from the messages fails, or
        /// on any exception. Otherwise it returns true, even when nothing differed and no event was
        /// raised.
        /// </summary>
        private bool UpdateRtd()
        {
            try
            {
                lock (lockObj)
                {
                    bool show = false;
                    // Subscribers are asked before any file work; their answer is only passed on
                    // as the show argument of OnDatumRtcmUpdate.
                    show = OnDatumRtcmRecieved?.Invoke() ?? false;

                    // Flags are cleared before any early return, so a failed attempt is not
                    // retried until new messages arrive.
                    isDatumRtcmParametersNew = false;
                    isDatumRtcmGridResidualsNew = false;

                    bool isUpdate = false;
                    int edit_type = 0;
                    // This one instance is either loaded from disk or filled from the messages,
                    // and the write callback below captures it.
                    RtdFile rtdFile = new RtdFile();
                    // The file name is derived from both messages, so the same parameters and
                    // residuals map to the same file in the geodata directory.
                    string name = rtdFile.MakeFilenameFromParams(datumRtcmParameters, datumRtcmGridResiduals);
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        this.Logger().Error("rtdFile.MakeFilenameFromParams return NullOrWhiteSpace");
                        return false;
                    }

                    // GetRtdFile returns false both when the file is missing and when it exists
                    // but fails to load; in both cases the file is rebuilt from the received
                    // messages.
                    if (!GetRtdFile(name, rtdFile))
                    {
                        if (rtdFile.LoadFromDatum(datumRtcmParameters, datumRtcmGridResiduals))
                        {
                            isUpdate = true;
                            edit_type = 2;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Parameter comparison against the loaded file decides edit type 1; if it
                        // matches, edit_type stays 0.
                        if (rtdFile.IsDifferentParams(datumRtcmParameters, true))
                        {
                            isUpdate = true;
                            edit_type = 1;
                        }
                        // The grid is compared only when the parameters say residuals are
                        // involved. If the grid changed but parameters match, the event is raised
                        // with edit type 0.
                        if ((datumRtcmParameters.InvolvedTransformationMessages & 1) == 1)
                        {
                            if (rtdFile.IsGridChanged(datumRtcmGridResiduals, true))
                            {
                                isUpdate = true;
                            }
                        }
                    }

                    if (isUpdate)
                    {
                        // The write is deferred to the subscriber's decision. With no subscriber
                        // nothing is written. The callback may run after the lock is released,
                        // using the captured rtdFile and the GeodataDirPath at that moment.
                        OnDatumRtcmUpdate?.Invoke(edit_type, name, show, delegate (bool update)
                        {
                            if (update)
                            {
                                rtdFile.WriteFile(crsManager.GeodataDirPath);
                            }
                        });
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads into the caller's rtdFile as a side effect and reports whether a file at geodata
        /// path plus name was loaded.
        /// </summary>
        private bool GetRtdFile(string fileName, RtdFile rtdFile)
        {
            string p = Path.Combine(crsManager.GeodataDirPath, fileName);
            if (File.Exists(p))
            {
                if (rtdFile.LoadFile(p))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a parameter message with InvolvedTransformationMessages 0, so IsUpdateRtd
        /// succeeds without grid residuals. It feeds the message through the same handler as device
        /// messages, and replaces the stored parameters.
        /// </summary>
        public void TestBroadcastRtcm(int id)
        {
            DatumRtcmParameters datumRtcmParameters = new DatumRtcmParameters();

            datumRtcmParameters.MessageNumber = 1021;
            datumRtcmParameters.SystemIDNumber = 0;
            datumRtcmParameters.InvolvedTransformationMessages = 0;
            datumRtcmParameters.PlateNumber = 1;

            datumRtcmParameters.ComputationIndicator = RtcmDatumCalculationType.Null;
            datumRtcmParameters.HeightIndicator = RtcmHeightIndicationType.Unknown;
            // Valid-area origin and extents are written in degrees and stored in radians through
            // Degree.ToRadian.
            datumRtcmParameters.ValidAreaLatOrigin = Degree.ToRadian(34.0);
            datumRtcmParameters.ValidAreaLongOrigin = Degree.ToRadian(108.0);
            datumRtcmParameters.ValidAreaLatExtents = Degree.ToRadian(1.0);
            datumRtcmParameters.ValidAreaLongExtents = Degree.ToRadian(1.0);
            datumRtcmParameters.DX = 0.0;
            datumRtcmParameters.DY = 0.0;
            datumRtcmParameters.DZ = 0.0;
            datumRtcmParameters.RX = 0.0;
            datumRtcmParameters.RY = 0.0;
            datumRtcmParameters.RZ = 0.0;
            // Zero translations and rotations with scale 1.0 form the baseline; ids 1 and 2 below
            // change DX and the longitude extent on top of it.
            datumRtcmParameters.SF = 1.0;
            datumRtcmParameters.MoloBadekasX = 0.0;
            datumRtcmParameters.MoloBadekasY = 0.0;
            datumRtcmParameters.MoloBadekasZ = 0.0;

            datumRtcmParameters.SourceName = "WGS84";
            datumRtcmParameters.SourceSemiMajorAxis = 6378137.000;
            datumRtcmParameters.SourceSemiMinorAxis = 6356752.3142;

            datumRtcmParameters.TargetName = "CGCS2000";
            datumRtcmParameters.TargetSemiMajorAxis = 6378137.000;
            datumRtcmParameters.TargetSemiMinorAxis = 6356752.3142;
            datumRtcmParameters.Horz7PQualityIndicator = 0;
            datumRtcmParameters.Vert7PQualityIndicator = 0;

            // Id 1 sets DX to 1.0, and id 2 sets DX to 0.01 with a 2-degree longitude extent. Any
            // other id, 3 included, keeps the baseline. Since the file name is built from these
            // parameters, which ids share a file depends on MakeFilenameFromParams.
            switch (id)
            {
                default:
                    break;
                case 1:
                    datumRtcmParameters.DX = 1.0;
                    datumRtcmParameters.ValidAreaLongExtents = Degree.ToRadian(1.0);
                    break;
                case 2:
                    datumRtcmParameters.DX = 0.01;
                    datumRtcmParameters.ValidAreaLongExtents = Degree.ToRadian(2.0);
                    break;
                case 3:
                    break;
            }
            InstrumentManager_OnDatumRtcmParametersUpdate(datumRtcmParameters);
        }

        /// <summary>
        /// ToList copies the incoming read-only list, so the cached list and the list handed to
        /// subscribers are separate from the manager's.
        /// </summary>
        void instrumentManager_OnSatellitesUpdate(System.Collections.Generic.IReadOnlyList<SatelliteDetails> obj)
        {
            LastSatelliteStatus = obj.ToList();
            OnSatelliteStatusChanged?.Invoke(LastSatelliteStatus);
        }
        #region Rover Config

        /// <summary>
        /// Each matching stored value is deserialized only to read its Name. UpdateTime comes from
        /// the third tuple item, the same item GetRoverConfig uses. Returns null when the store
        /// returns null.
        /// </summary>
        public List<NamePoco> ListRoverConfig()
        {
            var roverConfigList = configManager.GetValuesNameLike(ConfigTags.ReceiverRoverPattern);
            if (roverConfigList != null)
            {
                List<NamePoco> roverList = new List<NamePoco>();
                roverConfigList.ForEach(item =>
                {
                    // Assumes every value matching the rover pattern deserializes to a non-null
                    // RtkRtxPoco, because Name is read without a check.
                    RtkRtxPoco rtkrtxPoco = ServiceMethod.DeserialContent<RtkRtxPoco>(item.Item2);
                    roverList.Add(new NamePoco { Name = rtkrtxPoco.Name, UpdateTime = item.Item3 });
                });
                return roverList;
            }
            return null;
        }

        /// <summary>
        /// The key is the rover prefix plus the name, so two names that differ only after the
        /// prefix are separate entries. The stored content is Item1, and Item3 overrides the
        /// deserialized UpdateTime.
        /// </summary>
        public RtkRtxPoco GetRoverConfig(NamePoco poco)
        {
            string key = ConfigTags.ReceiverRoverConfigHead + poco.Name;
            Tuple<string, DateTime, DateTime> value;
            if (configManager.TryGetValueWithTime(key, out value).IsSuccess())
            {
                var rtkrtxPoco = ServiceMethod.DeserialContent<RtkRtxPoco>(value.Item1);
                if (rtkrtxPoco != null)
                {
                    rtkrtxPoco.UpdateTime = value.Item3;
                }
                return rtkrtxPoco;
            }
            return null;
        }

        /// <summary>
        /// Stamps the caller's object with local time before serializing, so the stamp is in the
        /// stored content too. Whether an existing key is replaced depends on the store's Add,
        /// which is called with false as passed.
        /// </summary>
        public bool AddRoverConfig(RtkRtxPoco poco)
        {
            poco.UpdateTime = DateTime.Now;

            string key = ConfigTags.ReceiverRoverConfigHead + poco.Name;
            string value = ServiceMethod.SerialContent(poco);
            return configManager.Add(key, value, false).IsSuccess();
        }

        /// <summary>
        /// Uses Update, which targets an existing entry, whereas Add creates one; the name in the
        /// object picks the key.
        /// </summary>
        public bool UpdateRoverConfig(RtkRtxPoco poco)
        {
            poco.UpdateTime = DateTime.Now;

            string key = ConfigTags.ReceiverRoverConfigHead + poco.Name;
            string value = ServiceMethod.SerialContent(poco);
            return configManager.Update(key, value).IsSuccess();
        }

        /// <summary>
        /// Only Name is used to build the key; other fields of the NamePoco are ignored.
        /// </summary>
        public bool DeleteRoverConfig(NamePoco poco)
        {
            string key = ConfigTags.ReceiverRoverConfigHead + poco.Name;
            return configManager.Remove(key).IsSuccess();
        }

        /// <summary>
        /// The default lives under a fixed key, separate from the named entries listed by
        /// ListRoverConfig. UpdateTime is taken from the store's third tuple item.
        /// </summary>
        public RtkRtxPoco GetRoverConfigDefault()
        {
            Tuple<string, DateTime, DateTime> value;
            if(configManager.TryGetValueWithTime(ConfigTags.ReceiverRoverConfigDefault, out value).IsSuccess())
            {
                var poco = ServiceMethod.DeserialContent<RtkRtxPoco>(value.Item1);
                poco.UpdateTime = value.Item3;
                return poco;
            }
            return null;
        }

        /// <summary>
        /// Blanks Name on the caller's object, which is the same object StartRtkRtx received. If
        /// the default key cannot be read, it first creates an empty default, and returns false if
        /// that also fails. It then overwrites the default with the given configuration.
        /// </summary>
        private bool SetRoverConfigDefault(RtkRtxPoco roverConfigPoco)
        {
            if (roverConfigPoco == null)
            {
                return false;
            }
            roverConfigPoco.Name = "";
            string value;
            if (!configManager.TryGetValue(ConfigTags.ReceiverRoverConfigDefault, out value).IsSuccess() && CreateRoverConfigDefault() == null)
            {
                return false;
            }
            return configManager.Update(ConfigTags.ReceiverRoverConfigDefault, ServiceMethod.SerialContent(roverConfigPoco)).IsSuccess();
        }

        /// <summary>
        /// Stores a freshly constructed configuration under the default key. SetRoverConfigDefault
        /// only uses the result as a success check before overwriting it.
        /// </summary>
        private RtkRtxPoco CreateRoverConfigDefault()
        {
            var poco = new RtkRtxPoco();
            var value = ServiceMethod.SerialContent(poco);
            if (configManager.Add(ConfigTags.ReceiverRoverConfigDefault, value, false).IsSuccess())
            {
                return poco;
            }
            return null;
        }
        #endregion

        #region Base Config

        /// <summary>
        /// Same scheme as ListRoverConfig but over the base pattern; null when the store returns
        /// null.
        /// </summary>
        public List<NamePoco> ListBaseConfig()
        {
            var baseConfigList = configManager.GetValuesNameLike(ConfigTags.ReceiverBasePattern);
            if (baseConfigList != null)
            {
                List<NamePoco> baseList = new List<NamePoco>();
                baseConfigList.ForEach(item =>
                {
                    RtkRtxPoco rtkrtxPoco = ServiceMethod.DeserialContent<RtkRtxPoco>(item.Item2);
                    baseList.Add(new NamePoco { Name = rtkrtxPoco.Name, UpdateTime = item.Item3 });
                });
                return baseList;
            }
            return null;
        }

        /// <summary>
        /// Base counterpart of GetRoverConfig: base prefix plus name, content from Item1,
        /// UpdateTime from Item3.
        /// </summary>
        public RtkRtxPoco GetBaseConfig(NamePoco poco)
        {
            string key = ConfigTags.ReceiverBaseConfigHead + poco.Name;
            Tuple<string, DateTime, DateTime> value;
            if (configManager.TryGetValueWithTime(key, out value).IsSuccess())
            {
                var rtkrtxPoco = ServiceMethod.DeserialContent<RtkRtxPoco>(value.Item1);
                if (rtkrtxPoco != null)
                {
                    rtkrtxPoco.UpdateTime = value.Item3;
                }
                return rtkrtxPoco;
            }
            return null;
        }

        /// <summary>
        /// Stamps the caller's object with local time, then adds it under the base prefix plus its
        /// name.
        /// </summary>
        public bool AddBaseConfig(RtkRtxPoco poco)
        {
            poco.UpdateTime = DateTime.Now;

            string key = ConfigTags.ReceiverBaseConfigHead + poco.Name;
            string value = ServiceMethod.SerialContent(poco);
            return configManager.Add(key, value, false).IsSuccess();
        }

        /// <summary>
        /// Stamps local time and updates the existing entry under the base prefix plus its name.
        /// </summary>
        public bool UpdateBaseConfig(RtkRtxPoco poco)
        {
            poco.UpdateTime = DateTime.Now;

            string key = ConfigTags.ReceiverBaseConfigHead + poco.Name;
            string value = ServiceMethod.SerialContent(poco);
            return configManager.Update(key, value).IsSuccess();
        }

        /// <summary>
        /// Removes the entry keyed by base prefix plus name.
        /// </summary>
        public bool DeleteBaseConfig(NamePoco poco)
        {
            string key = ConfigTags.ReceiverBaseConfigHead + poco.Name;
            return configManager.Remove(key).IsSuccess();
        }

        /// <summary>
        /// Reads the fixed base default key; UpdateTime comes from the store's third tuple item.
        /// </summary>
        public RtkRtxPoco GetBaseConfigDefault()
        {
            Tuple<string, DateTime, DateTime> value;
            if (configManager.TryGetValueWithTime(ConfigTags.ReceiverBaseConfigDefault, out value).IsSuccess())
            {
                var poco = ServiceMethod.DeserialContent<RtkRtxPoco>(value.Item1);
                poco.UpdateTime = value.Item3;
                return poco;
            }
            return null;
        }

        /// <summary>
        /// Called from StartRtkRtx for LocalBase, Msr and Usb sources. It blanks Name, ensures the
        /// default key exists, then updates it with the given configuration.
        /// </summary>
        private bool SetBaseConfigDefault(RtkRtxPoco poco)
        {
            if (poco == null)
            {
                return false;
            }
            poco.Name = "";
            string value;
            if (!configManager.TryGetValue(ConfigTags.ReceiverBaseConfigDefault, out value).IsSuccess() && CreateBaseConfigDefault() == null)
            {
                return false;
            }
            return configManager.Update(ConfigTags.ReceiverBaseConfigDefault, ServiceMethod.SerialContent(poco)).IsSuccess();
        }

        /// <summary>
        /// Seeds the base default key with an empty configuration so the following Update has an
        /// entry to replace.
        /// </summary>
        private RtkRtxPoco CreateBaseConfigDefault()
        {
            var poco = new RtkRtxPoco();
            var value = ServiceMethod.SerialContent(poco);
            if (configManager.Add(ConfigTags.ReceiverBaseConfigDefault, value, false).IsSuccess())
            {
                return poco;
            }
            return null;
        }


        #endregion

        /// <summary>
        /// 开启RTK,RTX
        /// </summary>
        /// <param name="poco"></param>
        /// <returns></returns>
        public async Task<ReturnCode> StartRtkRtx(RtkRtxPoco poco, InstrumentSeries instrumentSerie, bool isDefault = false)
        {
            // Does nothing and returns ServiceNotStarted unless the receiver is ready. Otherwise
            // it chooses StartRtx or StartRtk from the correction source, fills unused arguments
            // with sentinels, and on success stores the configuration as the base or rover
            // default.
            if (IsReady)
            {
                ReturnCode rc;
                // HXWaypoint and Rinex sources go to StartRtx, taking frame, epoch, plate, stream
                // and GPRS credentials from RtxPoco; every other source goes through StartRtk
                // below.
                if (poco.CorrectionDataSourceType == CorrectionDataSourceType.HXWaypoint || poco.CorrectionDataSourceType == CorrectionDataSourceType.Rinex)
                {
                    rc = await instrumentManager.StartRtx(poco.LinkParameterType.ToString(), poco.CorrectionDataSourceType.ToString(),
                        poco.RtxPoco.ReferenceFrame, poco.RtxPoco.ReferenceFrameEpoch, poco.RtxPoco.TectonicPlate,
                        poco.RtxPoco.Stream, poco.RtxPoco.Apn, poco.RtxPoco.Pin, poco.RtxPoco.User, poco.RtxPoco.Password);

                }
                else
                {
                    // The GPRS credentials stay empty unless the link is GPRS; for Ntrip, Msr and
                    // Cmr sources they come from RtkNetwork.
                    string gprsAPN = string.Empty;
                    string gprsPin = string.Empty;
                    string gprsUserName = string.Empty;
                    string gprsPassword = string.Empty;
                    if (poco.LinkParameterType == LinkParameterType.Gprs)
                    {
                        if (poco.CorrectionDataSourceType == CorrectionDataSourceType.Ntrip || poco.CorrectionDataSourceType == CorrectionDataSourceType.Msr || poco.CorrectionDataSourceType == CorrectionDataSourceType.Cmr)
                        {
                            gprsAPN = poco.RtkNetwork.Apn;
                            gprsPin = poco.RtkNetwork.Pin;
                            gprsUserName = poco.RtkNetwork.GprsUser;
                            gprsPassword = poco.RtkNetwork.GprsPassword;
                        }
                        else if (poco.CorrectionDataSourceType == CorrectionDataSourceType.HXWaypoint)
                        {
                            gprsAPN = poco.RtxPoco.Apn;
                            gprsPin = poco.RtxPoco.Pin;
                            gprsUserName = poco.RtxPoco.User;
                            gprsPassword = poco.RtxPoco.Password;
                        }
                    }

                    // -1 is passed when the link is not the internal radio or no channel is
                    // selected.
                    int radioChannelId = -1;
                    // broadcastFormat is overwritten by each matching block below, so the last one
                    // wins. Example: an InternalRadio link with an Ntrip source sends
                    // RtkNetwork.BroadcastFormat, not the internal radio's.
                    string broadcastFormat = "";
                    if (poco.LinkParameterType == LinkParameterType.InternalRadio)
                    {
                        radioChannelId = poco.RtkRadio.InternalRadio.RadioChannel == null ? -1 : poco.RtkRadio.InternalRadio.RadioChannel.RadioChannelId;
                        broadcastFormat = poco.RtkRadio.InternalRadio.BroadcastFormat;
                    }

                    int externalPort = -1;
                    // The baud rate -1, cast to the enum, goes to the device when no external
                    // radio is used; the other serial settings default to eight bits, no parity,
                    // one stop bit.
                    Brimeto.Ems.Bsi.Communication.BaudRate externalBaudRate = (Brimeto.Ems.Bsi.Communication.BaudRate)(-1);
                    Brimeto.Ems.Bsi.Communication.CharSize externalBits = Brimeto.Ems.Bsi.Communication.CharSize.Eight;
                    Brimeto.Ems.Bsi.Communication.Parity externalParity = Brimeto.Ems.Bsi.Communication.Parity.None;
                    Brimeto.Ems.Bsi.Communication.StopBits externalStopbits = Brimeto.Ems.Bsi.Communication.StopBits.One;
                    if (poco.LinkParameterType == LinkParameterType.ExternalRadio)
                    {
                        externalPort = poco.RtkRadio.ExternalRadio.port;
                        externalBaudRate = poco.RtkRadio.ExternalRadio.rate;
                        externalBits = poco.RtkRadio.ExternalRadio.bits;
                        externalParity = poco.RtkRadio.ExternalRadio.parity;
                        externalStopbits = poco.RtkRadio.ExternalRadio.stopbits;
                        broadcastFormat = poco.RtkRadio.ExternalRadio.BroadcastFormat;
                    }

                    // Network address, port, login and mount point are sent for Ntrip, Msr and Cmr
                    // sources; otherwise empty strings and port -1 go out.
                    string ntripIp = "";
                    int ntripPort = -1;
                    string ntripUserName = "";
                    string ntripPassword = "";
                    string ntripSelectedMountPoint = "";
                    if (poco.CorrectionDataSourceType == CorrectionDataSourceType.Ntrip)
                    {
                        ntripIp = poco.RtkNetwork.Ip;
                        ntripPort = poco.RtkNetwork.Port;
                        ntripUserName = poco.RtkNetwork.UserName;
                        ntripPassword = poco.RtkNetwork.Password;
                        broadcastFormat = poco.RtkNetwork.BroadcastFormat;
                        ntripSelectedMountPoint = poco.RtkNetwork.SelectedMountPoint;
                        ntripIp = poco.RtkNetwork.Ip;
                    }
                    else if (poco.CorrectionDataSourceType == CorrectionDataSourceType.Msr || poco.CorrectionDataSourceType == CorrectionDataSourceType.Cmr)
                    {
                        ntripIp = poco.RtkNetwork.Ip;
                        ntripPort = poco.RtkNetwork.Port;
                        ntripUserName = poco.RtkNetwork.UserName;
                        ntripPassword = poco.RtkNetwork.Password;
                        broadcastFormat = poco.RtkNetwork.BroadcastFormat;
                        ntripSelectedMountPoint = poco.RtkNetwork.SelectedMountPoint;
                    }

                    // For Bluetooth the selected device's MacAddress is sent as the device name
                    // argument. Usb shares the Bluetooth settings object only for its broadcast
                    // format.
                    string bluetoothDeviceName = "";
                    if (poco.CorrectionDataSourceType == CorrectionDataSourceType.BT)
                    {
                        bluetoothDeviceName = poco.RtkBluetooth.SelectedDevice.MacAddress;
                        broadcastFormat = poco.RtkBluetooth.BroadcastFormat;
                    }
                    else if (poco.CorrectionDataSourceType == CorrectionDataSourceType.Usb)
                    {
                        broadcastFormat = poco.RtkBluetooth.BroadcastFormat;
                    }

                    // -1 and empty strings are sent when the source carries no base position.
                    int baseIndex = -1;
                    double baseLatitude = -1;
                    double baseLongitude = -1;
                    double baseHeight = -1;
                    string baseSiteName = "";
                    string baseMeasureTo = "";
                    double baseAntennaHeight = -1;


                    // Base position is only read for LocalBase, Msr and Usb; the same three
                    // sources decide below whether the base or rover default is saved.
                    if (poco.CorrectionDataSourceType == CorrectionDataSourceType.LocalBase || poco.CorrectionDataSourceType == CorrectionDataSourceType.Msr || poco.CorrectionDataSourceType == CorrectionDataSourceType.Usb)
                    {
                        // Example with Height 100, AntennaRealHeight 1.5 and Antenna.AntennaHeight
                        // 1.8: the SP series sends height 101.5 and antenna height 1.8, and other
                        // series send 100 and 1.5.
                        if (instrumentSerie == InstrumentSeries.SP)
                        {
                            baseHeight = poco.baseConfig.Height + poco.baseConfig.AntennaRealHeight;
                            baseAntennaHeight = poco.baseConfig.Antenna.AntennaHeight;
                        }
                        else
                        {
                            baseHeight = poco.baseConfig.Height;
                            baseAntennaHeight = poco.baseConfig.AntennaRealHeight;
                        }

                        baseIndex = poco.baseConfig.BaseIndex;
                        baseLatitude = poco.baseConfig.Latitude;
                        baseLongitude = poco.baseConfig.Longitude;
                        baseSiteName = poco.baseConfig.BaseSiteName;
                        // Converts the measure-to description into the single-letter code the
                        // start call expects.
                        baseMeasureTo = GetMeasureToPashStr(poco.baseConfig.Antenna.MeasureTo);
                    }

                    rc = await instrumentManager.StartRtk(poco.LinkParameterType.ToString(),
                        poco.CorrectionDataSourceType.ToString(),
                        gprsAPN, gprsPin, gprsUserName, gprsPassword,

                        radioChannelId,

                        externalPort, externalBaudRate, externalBits, externalParity, externalStopbits, //External radio
                        ntripIp, ntripPort, ntripUserName, ntripPassword, broadcastFormat, ntripSelectedMountPoint, //RTK Network
                        bluetoothDeviceName,//Bluetooth

                        baseIndex, baseLatitude, baseLongitude, baseHeight, baseSiteName, baseMeasureTo, baseAntennaHeight);
                }

                // isDefault skips saving, so restarting from a stored default does not rewrite it.
                // The saved object has its Name blanked by the Set method. The cached reference
                // station is dropped until the next update event.
                if (rc.IsSuccess() && !isDefault)
                {
                    if (poco.CorrectionDataSourceType == CorrectionDataSourceType.LocalBase || poco.CorrectionDataSourceType == CorrectionDataSourceType.Msr || poco.CorrectionDataSourceType == CorrectionDataSourceType.Usb)
                    {
                        SetBaseConfigDefault(poco);
                    }
                    else
                    {
                        SetRoverConfigDefault(poco);
                    }
                    ReferenceStation = null;
                }

                return rc;
            }
            return ReturnCode.ServiceNotStarted;
        }



        /// <summary>
        /// Unknown or null descriptions fall back to "V", the same code as the mount-bottom option.
        /// </summary>
        private string GetMeasureToPashStr(string measureTo)
        {
            if (measureTo == "Bottom of antenna mount")
            {
                return "V";
            }
            else if (measureTo == "Slant measure mark")
            {
                return "S";
            }
            else
            {
                return "V";
            }
        }

        /// <summary>
        /// 关闭RTK,RTX
        /// </summary>
        /// <returns></returns>
        public async Task<bool> StopRTK()
        {
            // Has no IsReady check and maps the manager's result to a plain bool.
            var result = await instrumentManager.StopRTK();
            if (result.IsSuccess())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// BT扫描
        /// </summary>
        /// <returns></returns>
        public Task<IEnumerable<IBluetoothDeviceDesc>> ScanReceiverByBluetooth()
        {
            // When not ready it returns a completed task with an empty list, not null, so callers
            // can enumerate safely.
            if (IsReady)
            {
                return instrumentManager.ScanReceiverByBluetooth();
            }
            else
            {
                return Task.FromResult(new List<IBluetoothDeviceDesc>() as IEnumerable<IBluetoothDeviceDesc>);
            }
        }

        /// <summary>
        /// 获取可获取的网络挂载点
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="userNameGprs"></param>
        /// <param name="passwordGprs"></param>
        /// <returns></returns>
        public Task<IReadOnlyList<string>> GetRTKNetMountPoints(LinkParameterType linkParameterType, string broadcastFormat, string ip, int port, string apn = "", string pin = "", string userNameGprs = "", string passwordGprs = "")
        {
            // When not ready it returns an empty list. broadcastFormat is accepted, but only the
            // link type, address and GPRS values are forwarded.
            if (IsReady)
            {
                return instrumentManager.GetMountPoints(linkParameterType.ToString(), ip, port, apn, pin, userNameGprs, passwordGprs);
            }
            return Task.FromResult(new List<string>() as IReadOnlyList<string>);

        }

        /// <summary>
        /// 断开校正源连接
        /// </summary>
        /// <returns></returns>
        public Task<ReturnCode> DisconnectCorrectionSourceAsync(LinkParameterType linkParameterType)
        {
            // When not ready it returns ServiceMethodNotFinished, unlike the start and stop
            // methods, which return ServiceNotStarted.
            if (IsReady)
            {
                return instrumentManager.DisconnectCorrectionSourceAsync(linkParameterType);
            }
            return Task.FromResult(ReturnCode.ServiceMethodNotFinished);
        }

        /// <summary>
        /// Silently does nothing when the receiver is not ready.
        /// </summary>
        public void DisconnectCorrectionSource(LinkParameterType linkParameterType)
        {
            if (IsReady)
            {
                instrumentManager.DisconnectCorrectionSource(linkParameterType);
            }
        }

        /// <summary>
        /// The RTX quick-start calls below forward without an IsReady check; their readiness
        /// handling is left to the instrument manager.
        /// </summary>
        public Task<ReturnCode> RtxQuickStartInitialize(double latitude, double longitude, double height)
        {
            return instrumentManager.RtxQuickStartInitialize(latitude, longitude, height);
        }

        public Task<ReturnCode> RtxQuickStartCancel()
        {
            return instrumentManager.RtxQuickStartCancel();
        }

        public Task<ReturnCode> RtxQuickStartComplete()
        {
            return instrumentManager.RtxQuickStartComplete();
        }

        public bool IsSupportRtxQuickStart()
        {
            return instrumentManager.IsSupportRtxQuickStart();
        }

        public IEnumerable<string> ListSupportedRTXDataStreams()
        {
            return instrumentManager.ListSupportedRTXDataStreams();
        }

        public List<string> GetSupportedCorrectionDataSourceType(string linkTypeStr)
        {
            return instrumentManager.GetSupportedCorrectionDataSourceType(linkTypeStr);
        }

        /// <summary>
        /// Null when not ready, so callers must check before reading capabilities.
        /// </summary>
        public GnssInstrumentCapability GetGnssInstrumentCapability()
        {
            if (IsReady)
            {
                return instrumentManager.GnssInstrumentCapabilities;
            }
            return null;
        }

        /// <summary>
        /// Runs the synchronous lookup on a separate task; the result is null when not ready.
        /// </summary>
        public Task<RadioChannel> GetCurrentRadioChannelAsync()
        {
            return Task.Factory.StartNew(delegate
            {
                return GetCurrentRadioChannel();
            });
        }

        public RadioChannel GetCurrentRadioChannel()
        {
            if (IsReady)
            {
                return instrumentManager.GetCurrentRadioChannel();
            }
            return null;
        }

        /// <summary>
        /// Forwarded directly with no readiness check, like the radio query methods that follow.
        /// </summary>
        public Task<GNSSRadio> GetInternalRadioParamters()
        {
            return instrumentManager.GetRadioParamters();
        }

        public GNSSRadio GetInternalRadioSupportedItems(string protocol)
        {
            return instrumentManager.GetInternalRadioSupportedItems(protocol);
        }

        public IEnumerable<string> ListSupportedRadioModes()
        {
            return instrumentManager.ListSupportedRadioModes();
        }

        /// <summary>
        /// Fills all four out values from the manager in one call instead of the separate List
        /// methods below.
        /// </summary>
        public void GetInternalRadioRelatedParameters(string protocol, out GNSSRadio gnssRadio,
            out IEnumerable<int> supportedSpeedRates, out IEnumerable<double> supportedPowers, out IEnumerable<string> supportedSensitivities)
        {

            instrumentManager.GetInternalRadioRelatedParameters(protocol, out gnssRadio, out supportedSpeedRates, out supportedPowers, out supportedSensitivities);
        }


        public IEnumerable<int> ListSupportedSpeedRates(string protocol)
        {
            return instrumentManager.ListSupportedSpeedRates(protocol);
        }

        public IEnumerable<double> ListSupportedOutputPowerModes(string protocol)
        {
            return instrumentManager.ListSupportedOutputPowerModes(protocol);
        }

        public IEnumerable<string> ListSupportedSensitivityModes(string protocol)
        {
            return instrumentManager.ListSupportedSensitivityModes(protocol);
        }

        /// <summary>
        /// Returns an empty list, not null, when not ready; GetRadioChannelAsyn wraps this same
        /// call.
        /// </summary>
        public List<RadioChannel> GetRadioChannel(GnssInstrumentCapability cap)
        {
            if (IsReady)
            {
                return instrumentManager.GetRadioChannel(cap);
            }
            else
            {
                return new List<RadioChannel>();
            }
        }

        public Task<List<RadioChannel>> GetRadioChannelAsyn(GnssInstrumentCapability cap)
        {
            return Task.Factory.StartNew(delegate
            {
                return GetRadioChannel(cap);
            });
        }

        public Task<ReturnCode> SetInternalRadioParameters(GNSSRadio gnssRadio)
        {
            return instrumentManager.SetInternalRadioParameters(gnssRadio);
        }

        /// <summary>
        /// Reduces the manager's ReturnCode to a bool; not ready gives false.
        /// </summary>
        public async Task<bool> SetSatelliteTrack(List<SatelliteTrack> useSatelliteTrack)
        {
            if (IsReady)
            {
                return (await instrumentManager.SetSatelliteTrack(useSatelliteTrack)).IsSuccess();
            }
            return false;
        }

        public async Task<bool> SetSatelliteMinElevation(double minimumElevation)
        {
            if (IsReady)
            {
                return (await instrumentManager.SetSatelliteMinElevation(minimumElevation)).IsSuccess();
            }
            return false;
        }

        /// <summary>
        /// Enables are applied first and disables only if enabling succeeded. If disabling then
        /// fails, the result is false while the enables stay applied.
        /// </summary>
        public async Task<bool> SetSatellite(List<Satellite> SatelliteEnableList, List<Satellite> SatelliteDisableList)
        {
            if (IsReady)
            {
                if ((await instrumentManager.SetSatellite(SatelliteEnableList, true)).IsSuccess())
                {
                    return (await instrumentManager.SetSatellite(SatelliteDisableList, false)).IsSuccess();
                }
            }
            return false;
        }

        /// <summary>
        /// Synchronous, and false when not ready.
        /// </summary>
        public bool SetAntenna(int id, string serialNumber)
        {
            if (IsReady)
            {
                return instrumentManager.SetAntenna(id, serialNumber);
            }
            return false;
        }

        /// <summary>
        /// The survey type moves to the manager's first argument; the default is the
        /// single-frequency static type.
        /// </summary>
        public async Task<ReturnCode> StartStaticSurvey(string name, string code, double interval, int duration,
            double antennaHeight, string measureMethod, string filePath, string fileName, SurveyType surveyType = SurveyType.SingleFreqGpsGnss)
        {
            if (IsReady)
            {
                return await instrumentManager.StartStaticSurvey(surveyType, name, code, interval, duration,
                    antennaHeight, measureMethod, filePath, fileName);
            }
            return ReturnCode.ServiceNotStarted;
        }

        public async Task<ReturnCode> StopStaticSurvey()
        {
            if (IsReady)
            {
                return await instrumentManager.StopStaticSurvey();
            }
            return ReturnCode.ServiceNotStarted;
        }

        /// <summary>
        /// Stop-and-go reuses the static survey start with empty name and code, differing only in
        /// survey type.
        /// </summary>
        public async Task<ReturnCode> StartStopAndGoSurvey(double interval, int duration,
            double antennaHeight, string measureMethod, string filePath, string fileName, SurveyType surveyType = SurveyType.StopAndGo)
        {
            if (IsReady)
            {
                return await instrumentManager.StartStaticSurvey(surveyType, string.Empty, string.Empty, interval,
                    duration, antennaHeight, measureMethod, filePath, fileName);
            }
            return ReturnCode.ServiceNotStarted;
        }

        /// <summary>
        /// Stopping stop-and-go uses the same manager call as stopping a static survey.
        /// </summary>
        public async Task<ReturnCode> StopStopAndGoSurvey()
        {
            if (IsReady)
            {
                return await instrumentManager.StopStaticSurvey();
            }
            return ReturnCode.ServiceNotStarted;
        }

        /// <summary>
        /// Begins a point occupation inside a running stop-and-go session; the matching stop call
        /// passes the same kind of point details.
        /// </summary>
        public async Task<ReturnCode> StartStopAndGoSurveyLog(string name, string code,
            double antennaHeight, string measureMethod, string filePath, string fileName)
        {
            if (IsReady)
            {
                return await instrumentManager.BeginPointOccupation(name, code,
                    antennaHeight, measureMethod, filePath, fileName);
            }
            return ReturnCode.ServiceNotStarted;
        }

        public async Task<ReturnCode> StopStopAndGoSurveyLog(string name, string code,
            double antennaHeight, string measureMethod, string filePath, string fileName)
        {
            if (IsReady)
            {
                return await instrumentManager.EndPointOccupation(name, code,
                    antennaHeight, measureMethod, filePath, fileName);
            }
            return ReturnCode.ServiceNotStarted;
        }

        /// <summary>
        /// Returns ServiceNotStarted when not ready, like the other survey session calls.
        /// </summary>
        public async Task<ReturnCode> StartStaticCheck()
        {
            if (IsReady)
            {
                return await instrumentManager.StartStaticCheck();
            }
            return ReturnCode.ServiceNotStarted;
        }

        public async Task<ReturnCode> ContinueStaticLogSession()
        {
            if (IsReady)
            {
                return await instrumentManager.ContinueStaticLogSession();
            }
            return ReturnCode.ServiceNotStarted;
        }





        /// <summary>
        /// Chooses the static or stop-and-go key. When the entry cannot be read, it creates and
        /// returns a default report. Any exception is logged and gives null.
        /// </summary>
        public StaticParamPoco GetStaticSurveyReport(bool isStatic = true)//isStatic false is stopandgo
        {
            try
            {
                Tuple<string, DateTime, DateTime> value;
                string key = isStatic ? ConfigTags.StaticSurveyReport : ConfigTags.StopAndGoSurveyReport;
                var rc = configManager.TryGetValueWithTime(key,
                    out value);

                if (!rc.IsSuccess())
                {
                    return CreateStaticSurveyReport(isStatic);
                }

                var poco = ServiceMethod.DeserialContent<StaticParamPoco>(value.Item1);
                // UpdateTime is replaced with the store's third tuple item, so the serialized
                // value is not used.
                poco.UpdateTime = value.Item3;

                return poco;
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Uses Update only. GetStaticSurveyReport creates the entry when it is missing, so calling
        /// it first ensures there is an entry to update. Exceptions are logged and give false.
        /// </summary>
        public bool SetStaticSurveyReport(StaticParamPoco staticParamPoco, bool isStatic = true)
        {
            try
            {
                string key = isStatic ? ConfigTags.StaticSurveyReport : ConfigTags.StopAndGoSurveyReport;
                var value = ServiceMethod.SerialContent(staticParamPoco);
                var rc = configManager.Update(key, value);
                return rc.IsSuccess();
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Seeds the report with interval 1 and a default UpdateTime. After adding, it reads the
        /// key back; if that read fails it removes the key and returns null. The returned object
        /// keeps the default UpdateTime rather than the store's.
        /// </summary>
        public StaticParamPoco CreateStaticSurveyReport(bool isStatic = true)
        {
            string key = isStatic ? ConfigTags.StaticSurveyReport : ConfigTags.StopAndGoSurveyReport;
            
            StaticParamPoco spp = new StaticParamPoco();
            spp.UpdateTime = default(DateTime);
            spp.interval = 1;
            string value = ServiceMethod.SerialContent(spp);

            var rc = configManager.Add(key, value, false);

            if (rc.IsSuccess())
            {
                Tuple<string, DateTime, DateTime> current;
                ReturnCode c_rc = configManager.TryGetValueWithTime(key,
                    out current);
                if (!c_rc.IsSuccess())
                {
                    configManager.Remove(key);
                    return null;
                }
                return spp;
            }
            return null;
        }

        /// <summary>
        /// Returns ServiceNotStarted without contacting the receiver when not ready; the file calls
        /// below follow the same pattern.
        /// </summary>
        public async Task<ReturnCode> DeleteAllFiles()
        {
            if (IsReady)
            {
                return await instrumentManager.DeleteAllFiles();
            }
            return ReturnCode.ServiceNotStarted;
        }

        /// <summary>
        /// 获取接收机文件信息
        /// </summary>
        /// <returns></returns>
        public async Task<IReadOnlyList<ReceiverFileInfo>> GetReceiverFileInfos()
        {
            // An empty list stands for "not ready" as well as "no files".
            if (IsReady)
            {
                return await instrumentManager.GetReceiverFileInfos();
            }
            return new List<ReceiverFileInfo>();
        }


        /// <summary>
        /// 下载接收机文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dest_path"></param>
        /// <returns></returns>
        public async Task<ReturnCode> DownloadReceiverFile(string filename, string dest_path)
        {
            // Progress while this runs is reported through OnDownloadFileProgress.
            if (IsReady)
            {
                return await instrumentManager.DownloadReceiverFile(filename, dest_path);
            }
            return ReturnCode.ServiceNotStarted;
        }

        public async Task<ReturnCode> CancelDownloadReceiverFile()
        {
            if (IsReady)
            {
                return await instrumentManager.CancelDownloadReceiverFile();
            }
            return ReturnCode.ServiceNotStarted;
        }

        /// <summary>
        /// 删除接收机文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public async Task<ReturnCode> DeleteFile(string filename)
        {
            if (IsReady)
            {
                return await instrumentManager.DeleteFile(filename);
            }
            return ReturnCode.ServiceNotStarted;
        }

        /// <summary>
        /// Set by the reference station handler and cleared by a successful StartRtkRtx; it can be
        /// null between those.
        /// </summary>
        public ReferenceStation ReferenceStation { get; set; }

        /// <summary>
        /// This and the properties below read live from the instrument manager on each access;
        /// nothing is cached here.
        /// </summary>
        public GnssSurveyState SurveyState
        {
            get
            {
                return instrumentManager.Surveystate;
            }
        }

        public string DownloadDirectory => instrumentManager.DownloadDirectory;

        public double MinElevation
        {
            get
            {
                return instrumentManager.MinElevation;
            }
        }

        public List<SatelliteTrack> SatelliteTrackList
        {
            get
            {
                return instrumentManager.SatelliteTrackList;
            }
        }

        public List<string> MeasurementMethod
        {
            get
            {
                return instrumentManager.MeasurementMethod;
            }
        }

        /// <summary>
        /// Only this class replaces the list: first with an empty list, then with a copy per
        /// satellite update.
        /// </summary>
        public List<SatelliteDetails> LastSatelliteStatus
        {
            get;
            private set;
        }

        /// <summary>
        /// Gate for most device operations in this class; the value comes from the instrument
        /// manager on every read.
        /// </summary>
        public bool IsReady
        {
            get
            {
                return instrumentManager.IsReady;
            }
        }

        public bool IsContinueFastStatic
        {
            get
            {
                return instrumentManager.IsContinueFastStatic;
            }
        }
    }
}
