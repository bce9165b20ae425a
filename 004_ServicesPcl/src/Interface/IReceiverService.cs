using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Definition;

using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The GNSS receiver as the screens use it: its events, the rover and base configurations,
    /// RTK/RTX, radio, satellites, logging and the files on the receiver.
    /// </summary>
    public interface IReceiverService : IService
    {
        event Action<List<SatelliteDetails>> OnSatelliteStatusChanged;

        event Action<ReferenceStation> OnReferenceStationStatusChanged;

        event Func<bool> OnDatumRtcmRecieved;

        event Action<int, string, bool, Action<bool>> OnDatumRtcmUpdate;

        event Action<StaticLogInfo> OnLogInfoUpdate;

        event Action<RtxInitializationState> OnRtxQuickStartInitializationChanged;

        event Action<GnssSurveyState> OnSurveyStateChanged;

        event Action<int> OnDownloadFileProgress;

        LoggingState LoggingState { get; set; }

        ReferenceStation ReferenceStation { get; set; }

        GnssSurveyState SurveyState { get; }

        string DownloadDirectory { get; }

        double MinElevation { get; }

        List<SatelliteTrack> SatelliteTrackList { get; }

        List<string> MeasurementMethod { get; }

        List<SatelliteDetails> LastSatelliteStatus { get; }

        bool IsReady { get; }

        bool IsContinueFastStatic { get; }

        void TestBroadcastRtcm(int id);

        List<NamePoco> ListRoverConfig();

        RtkRtxPoco GetRoverConfig(NamePoco poco);

        bool AddRoverConfig(RtkRtxPoco poco);

        bool UpdateRoverConfig(RtkRtxPoco poco);

        bool DeleteRoverConfig(NamePoco poco);

        RtkRtxPoco GetRoverConfigDefault();

        List<NamePoco> ListBaseConfig();

        RtkRtxPoco GetBaseConfig(NamePoco poco);

        bool AddBaseConfig(RtkRtxPoco poco);

        bool UpdateBaseConfig(RtkRtxPoco poco);

        bool DeleteBaseConfig(NamePoco poco);

        RtkRtxPoco GetBaseConfigDefault();

        Task<ReturnCode> StartRtkRtx(RtkRtxPoco poco, InstrumentSeries instrumentSerie, bool isDefault = false);

        Task<bool> StopRTK();

        Task<IEnumerable<IBluetoothDeviceDesc>> ScanReceiverByBluetooth();

        Task<IReadOnlyList<string>> GetRTKNetMountPoints(LinkParameterType linkParameterType, string broadcastFormat, string ip, int port, string apn = "", string pin = "", string userNameGprs = "", string passwordGprs = "");

        Task<ReturnCode> DisconnectCorrectionSourceAsync(LinkParameterType linkParameterType);

        void DisconnectCorrectionSource(LinkParameterType linkParameterType);

        Task<ReturnCode> RtxQuickStartInitialize(double latitude, double longitude, double height);

        Task<ReturnCode> RtxQuickStartCancel();

        Task<ReturnCode> RtxQuickStartComplete();

        bool IsSupportRtxQuickStart();

        IEnumerable<string> ListSupportedRTXDataStreams();

        List<string> GetSupportedCorrectionDataSourceType(string linkTypeStr);

        GnssInstrumentCapability GetGnssInstrumentCapability();

        Task<RadioChannel> GetCurrentRadioChannelAsync();

        RadioChannel GetCurrentRadioChannel();

        Task<GNSSRadio> GetInternalRadioParamters();

        GNSSRadio GetInternalRadioSupportedItems(string protocol);

        IEnumerable<string> ListSupportedRadioModes();

        void GetInternalRadioRelatedParameters(string protocol, out GNSSRadio gnssRadio,
            out IEnumerable<int> supportedSpeedRates, out IEnumerable<double> supportedPowers, out IEnumerable<string> supportedSensitivities);

        IEnumerable<int> ListSupportedSpeedRates(string protocol);

        IEnumerable<double> ListSupportedOutputPowerModes(string protocol);

        IEnumerable<string> ListSupportedSensitivityModes(string protocol);

        List<RadioChannel> GetRadioChannel(GnssInstrumentCapability cap);

        Task<List<RadioChannel>> GetRadioChannelAsyn(GnssInstrumentCapability cap);

        Task<ReturnCode> SetInternalRadioParameters(GNSSRadio gnssRadio);

        Task<bool> SetSatelliteTrack(List<SatelliteTrack> useSatelliteTrack);

        Task<bool> SetSatelliteMinElevation(double minimumElevation);

        Task<bool> SetSatellite(List<Satellite> SatelliteEnableList, List<Satellite> SatelliteDisableList);

        bool SetAntenna(int id, string serialNumber);

        Task<ReturnCode> StartStaticSurvey(string name, string code, double interval, int duration,
            double antennaHeight, string measureMethod, string filePath, string fileName, SurveyType surveyType = SurveyType.SingleFreqGpsGnss);

        Task<ReturnCode> StopStaticSurvey();

        Task<ReturnCode> StartStopAndGoSurvey(double interval, int duration,
            double antennaHeight, string measureMethod, string filePath, string fileName, SurveyType surveyType = SurveyType.StopAndGo);

        Task<ReturnCode> StopStopAndGoSurvey();

        Task<ReturnCode> StartStopAndGoSurveyLog(string name, string code,
            double antennaHeight, string measureMethod, string filePath, string fileName);

        Task<ReturnCode> StopStopAndGoSurveyLog(string name, string code,
            double antennaHeight, string measureMethod, string filePath, string fileName);

        Task<ReturnCode> StartStaticCheck();

        Task<ReturnCode> ContinueStaticLogSession();

        StaticParamPoco GetStaticSurveyReport(bool isStatic = true);

        bool SetStaticSurveyReport(StaticParamPoco staticParamPoco, bool isStatic = true);

        StaticParamPoco CreateStaticSurveyReport(bool isStatic = true);

        Task<ReturnCode> DeleteAllFiles();

        Task<IReadOnlyList<ReceiverFileInfo>> GetReceiverFileInfos();

        Task<ReturnCode> DownloadReceiverFile(string filename, string dest_path);

        Task<ReturnCode> CancelDownloadReceiverFile();

        Task<ReturnCode> DeleteFile(string filename);
    }
}
