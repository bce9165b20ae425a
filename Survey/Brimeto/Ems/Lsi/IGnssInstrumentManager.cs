/*
 * Drives a GNSS receiver on top of the base instrument contract. It starts and stops RTK or RTX
 * positioning, with link and correction source types passed as strings, runs static surveys with
 * point occupations, and manages receiver files, the internal radio and satellite tracking. Most
 * operations return a task of ReturnCode, while capability lists such as radio modes, reference
 * frames and data streams are queried synchronously. Events report survey state, download
 * progress, RTX initialization, static log info, satellites, the reference station and datum RTCM
 * data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Brimeto.Ems.Bsi.Communication;
using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{
    [Code(Developers.Jianlin)]
    public  interface IGnssInstrumentManager : IInstrumentManager
    {
        event Action<GnssSurveyState> SurveyStateChanged;
        event Action<int> OnDownloadFileProgress;
        event Action<RtxInitializationState> OnRtxInitializationStateChanged;
        event Action<StaticLogInfo> OnLogInfoUpdate;
        event Action<IReadOnlyList<SatelliteDetails>> OnSatellitesUpdate;
        event Action<ReferenceStation> OnReferenceStationUpdate;
        event Action<DatumRtcmParameters> OnDatumRtcmParametersUpdate;
        event Action<DatumRtcmGridResiduals> OnDatumRtcmGridResidualsUpdate;

        /// <summary>
        /// Every parameter after the first two has a default: strings default to empty, the channel
        /// id, external radio port, IP port, base station index, base point coordinates and antenna
        /// height default to -1, and the serial settings default to BaudRate_NONE, Bits4, no parity
        /// and StopBits.None.
        /// </summary>
        Task<ReturnCode> StartRtk(string linkParamTypeStr, string corrDataSourceTypeStr, string apn = "", string pin = "", string user = "", string pwd = "",
                                    int radioChannelId = -1, int portExRadio = -1, BaudRate rate = BaudRate.Baudrate_NONE, CharSize bits = CharSize.Bits4, Parity parity = Parity.None, StopBits stopbits = StopBits.None,
                                    string ip = "", int port = -1, string userName = "", string password = "", string correctionFormatStr = "",
                                    string mountPoint = "", string bluetoothAddr = "", int baseStationIndex = -1, double basePointLat = -1, double basePointLon = -1,
                                    double basePointH = -1, string basePointName = "", string basePointCode = "", double antennaHeight = -1);

        /// <summary>
        /// Reference frame, its epoch and the tectonic plate are required strings; the stream and
        /// the mobile network credentials default to empty.
        /// </summary>
        Task<ReturnCode> StartRtx(string linkParamTypeStr,string corrDataSourceTypeStr,string referenceFrame,string referenceFrameEpoch,string tectonicPlate,
                                  string stream = "", string apn="",string pin="", string user="", string pwd="");
        Task<ReturnCode> StopRTK();
        Task<IEnumerable<IBluetoothDeviceDesc>> ScanReceiverByBluetooth();


        /// <summary>
        /// RTX quick start support is reported as a bool; initialization takes a latitude,
        /// longitude and height, and cancel and complete are separate calls.
        /// </summary>
        bool IsSupportRtxQuickStart();
        Task<ReturnCode> RtxQuickStartInitialize(double latitude, double longitude, double height);
        Task<ReturnCode> RtxQuickStartCancel();
        Task<ReturnCode> RtxQuickStartComplete();

        /// <summary>
        /// measureMethod is a string, as are the entries of MeasurementMethod and
        /// IAntenna.MeasureMethod; the file path and file name default to empty here and in both
        /// point occupation calls.
        /// </summary>
        Task<ReturnCode> StartStaticSurvey(SurveyType type, string name, string code, double interval, int duration, double antennaHeight, string measureMethod, string filePath = "", string fileName = "");
        Task<ReturnCode> BeginPointOccupation(string name, string code, double antennaHeight, string measureMethod, string filePath = "", string fileName = "");
        Task<ReturnCode> EndPointOccupation(string name, string code, double antennaHeight, string measureMethod, string filePath = "", string fileName = "");
        Task<ReturnCode> StopStaticSurvey();
        Task<ReturnCode> StartStaticCheck();
        Task<ReturnCode> ContinueStaticLogSession();
        bool IsContinueFastStatic { get; }
        /// <summary>
        /// Disconnecting a correction source has a task form and a void form, and both pick the
        /// link by LinkParameterType.
        /// </summary>
        Task<ReturnCode> DisconnectCorrectionSourceAsync(LinkParameterType linkParameterType);
        void DisconnectCorrectionSource(LinkParameterType linkParameterType);

        /// <summary>
        /// Receiver file calls cover listing, downloading into a local destination path, cancelling
        /// a download and deleting one or all files.
        /// </summary>
        Task<ReturnCode> DeleteAllFiles();
        Task<IReadOnlyList<ReceiverFileInfo>> GetReceiverFileInfos();              
        Task<ReturnCode> DownloadReceiverFile(string filename, string dest_path);     
        Task<ReturnCode> CancelDownloadReceiverFile();                                
        Task<ReturnCode> DeleteFile(string filename);

        /// <summary>
        /// Current radio settings are read as a task, while the supported-item queries are
        /// synchronous and keyed by a protocol string.
        /// </summary>
        Task<GNSSRadio> GetRadioParamters();                                        
        GNSSRadio GetInternalRadioSupportedItems(string protocol);
        IEnumerable<string> ListSupportedRadioModes();
        /// <summary>
        /// Returns through out parameters the same element types that ListSupportedSpeedRates,
        /// ListSupportedOutputPowerModes and ListSupportedSensitivityModes return one list at a
        /// time.
        /// </summary>
        void GetInternalRadioRelatedParameters(string protocol, out GNSSRadio gnssRadio,
            out IEnumerable<int> supportedSpeedRates, out IEnumerable<double> supportedPowers, out IEnumerable<string> supportedSensitivities);
        IEnumerable<int> ListSupportedSpeedRates(string protocol);
        IEnumerable<double> ListSupportedOutputPowerModes(string protocol);
        IEnumerable<string> ListSupportedSensitivityModes(string protocol);
        List<RadioChannel> GetRadioChannel(GnssInstrumentCapability cap);
        Task<ReturnCode> SetInternalRadioParameters(GNSSRadio gnssRadio);
        bool SetAntenna(int id, string serialNumber);
        
        /// <summary>
        /// Mount points are requested over the named link type at the given IP and port; the mobile
        /// network settings default to empty.
        /// </summary>
        Task<IReadOnlyList<string>> GetMountPoints(string linkParamTypeStr, string ip, int port, string apn = "", string pin = "", string user = "", string pwd = "");
        IEnumerable<string> ListSupportedReferenceFrameEpochs(string corrDataSrcTypeStr);
        IEnumerable<string> ListSupportedReferenceFrames(string corrDataSrcTypeStr);
        /// <summary>
        /// Tectonic plates for a position come in a blocking form and a task form.
        /// </summary>
        IEnumerable<TectonicPlateInfo> GetTectonicPlates(double latitude, double longitude, double height);
        Task<IEnumerable<TectonicPlateInfo>> GetTectonicPlatesAsync(double latitude, double longitude, double height);
        IEnumerable<string> ListSupportedRTXDataStreams();
        List<string> GetSupportedCorrectionDataSourceType(string linkTypeStr);         
        RadioChannel GetCurrentRadioChannel();                                          
        /// <summary>
        /// This overload takes protocol, speed, sensitivity, scrambler and error-correction flags
        /// and power as separate values instead of a GNSSRadio.
        /// </summary>
        Task<ReturnCode> SetInternalRadioParameters(string protocol, int speed, string sensitivity, bool scrambler, bool errorCorrection, double power);

        
        /// <summary>
        /// Satellite settings cover the track list, the minimum elevation and enabling or disabling
        /// a list of satellites.
        /// </summary>
        Task<ReturnCode> SetSatelliteTrack(IReadOnlyList<SatelliteTrack> trackList);           
        Task<ReturnCode> SetSatelliteMinElevation(double minElevation);                         
        Task<ReturnCode> SetSatellite(IReadOnlyList<Satellite> SatelliteList, bool enble);        
                                                                                              
        
        
        PositionInstrumentType InstrumentType { get; }
        GnssSurveyState Surveystate { get; }
        GnssInstrumentCapability GnssInstrumentCapabilities{get; }                              
        double MinElevation { get; }                                                            
        List<SatelliteTrack> SatelliteTrackList { get; }                                        
        List<string> MeasurementMethod { get; }                                                
        string DownloadDirectory { get; set; }

        /// <summary>
        /// Returns a bool to report the switch of the instrument type.
        /// </summary>
        bool SwitchTo(PositionInstrumentType instrumentType);
    }
}
