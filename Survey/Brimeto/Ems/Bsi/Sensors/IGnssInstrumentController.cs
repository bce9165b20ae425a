/*
 * Declares what a GNSS receiver controller offers: driver and connection, real-time correction
 * surveys, RTX quick start and reference frames, static logging, receiver files, radio, and
 * satellite tracking. Long-running operations return a Task of ReturnCode, while lists of
 * supported options return at once. Many choices, such as link type and correction source, travel
 * as strings rather than enums.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Brimeto.Ems.Bsi.Communication;
using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// Drives a GNSS receiver: its driver and connection, RTK and RTX surveys, static logging,
    /// the files in its memory, its radio and its satellites.
    /// </summary>
    public interface IGnssInstrumentController
    {
        InstrumentStatus InstrumentStatus { get; }
        InstrumentProperty InstrumentProperties { get; }
        InstrumentCapability InstrumentCapabilities { get; }
        GnssInstrumentCapability GnssInstrumentCapabilities { get; }
        PowerStatus PowerStatus { get; }
        bool IsReady { get; }
        bool IsContinueFastStatic { get; }

        /// <summary>
        /// The driver category is chosen at StartDriver; Connect names the instrument by id and
        /// transport type, and Disconnect takes its mode as a string.
        /// </summary>
        Task<ReturnCode> StartDriver(DriverCategory category);
        void StopDriver();
        Task<ReturnCode> Connect(string instrumentId, InstrumentConnectionType connectionType);
        Task<ReturnCode> Disconnect(string disconnectMode);
        Task<ReturnCode> CancelConnect();

        /// <summary>
        /// One call carries every RTK setting: link and cellular access, internal radio channel,
        /// serial line settings typed by the Communication enums, network address, login and mount
        /// point, a Bluetooth address, and a base point given by latitude, longitude, height, name
        /// and code, plus the antenna height.
        /// </summary>
        Task<ReturnCode> StartRtk(string linkParamTypeStr, string corrDataSourceTypeStr, string apn, string pin, string user, string pwd,
                                  int radioChannelId, int portExRadio, BaudRate rate, CharSize bits, Parity parity, StopBits stopbits,
                                  string ip, int port, string userName, string password, string correctionFormatStr, string mountPoint,
                                  string bluetoothAddr, int baseStationIndex, double basePointLat, double basePointLon, double basePointH,
                                  string basePointName, string basePointCode, double antennaHeight);
        /// <summary>
        /// RTX takes its reference frame, epoch, tectonic plate and stream as strings; the
        /// ListSupported methods and GetTectonicPlates below return candidate values.
        /// </summary>
        Task<ReturnCode> StartRtx(string linkParamTypeStr, string corrDataSourceTypeStr, string referenceFrame, string referenceFrameEpoch,
                                  string tectonicPlate, string stream, string apn, string pin, string user, string pwd);
        Task<ReturnCode> StopRTK();
        Task<ReturnCode> DisconnectCorrectionSourceAsync(string linkParamTypeStr);
        Task<IEnumerable<IBluetoothDeviceDesc>> ScanReceiverByBluetooth();
        Task<IReadOnlyList<string>> GetMountPoints(string linkParamTypeStr, string ip, int port, string apn, string pin, string user, string pwd);

        /// <summary>
        /// IsSupportRtxQuickStart tells whether quick start is offered; Initialize takes a position
        /// as latitude, longitude and height, and Cancel and Complete take no arguments.
        /// </summary>
        bool IsSupportRtxQuickStart();
        Task<ReturnCode> RtxQuickStartInitialize(double latitude, double longitude, double height);
        Task<ReturnCode> RtxQuickStartCancel();
        Task<ReturnCode> RtxQuickStartComplete();
        IEnumerable<string> ListSupportedReferenceFrameEpochs(string corrDataSrcTypeStr);
        IEnumerable<string> ListSupportedReferenceFrames(string corrDataSrcTypeStr);
        IEnumerable<TectonicPlateInfo> GetTectonicPlates(double latitude, double longitude, double height);
        Task<IEnumerable<TectonicPlateInfo>> GetTectonicPlatesAsync(double latitude, double longitude, double height);
        IEnumerable<string> ListSupportedRTXDataStreams();
        IEnumerable<Subscription> GetSubscriptions();
        List<string> GetSupportedCorrectionDataSourceType(string linkTypeStr);

        /// <summary>
        /// In static logging the sampling interval is a double and the duration an int; point
        /// occupations are bracketed by Begin and End calls that carry the same name, code, antenna
        /// height and measure method.
        /// </summary>
        Task<ReturnCode> StartStaticSurvey(SurveyType type, string name, string code, double interval, int duration, double antennaHeight, string measureMethod);
        Task<ReturnCode> BeginPointOccupation(string name, string code, double antennaHeight, string measureMethod);
        Task<ReturnCode> EndPointOccupation(string name, string code, double antennaHeight, string measureMethod);
        Task<ReturnCode> StopStaticSurvey();
        Task<ReturnCode> StartStaticCheck();
        Task<ReturnCode> ContinueStaticLogSession();
        IReadOnlyList<string> GetMeasureMethod();

        /// <summary>
        /// Files in receiver memory: list them, download one to a local path, cancel a running
        /// download, or delete one or all.
        /// </summary>
        Task<ReturnCode> DeleteAllFiles();
        Task<IReadOnlyList<ReceiverFileInfo>> GetReceiverFileInfos();
        Task<ReturnCode> DownloadReceiverFile(string filename, string dest_path);
        Task<ReturnCode> CancelDownloadReceiverFile();
        Task<ReturnCode> DeleteFile(string fileName);

        Task<GNSSRadio> GetRadioParamters();
        GNSSRadio GetInternalRadioSupportedItems(string protocol);
        IEnumerable<string> ListSupportedRadioModes();
        IEnumerable<int> ListSupportedSpeedRates(string protocol);
        IEnumerable<double> ListSupportedOutputPowerModes(string protocol);
        IEnumerable<string> ListSupportedSensitivityModes(string protocol);
        List<RadioChannel> GetRadioChannel(GnssInstrumentCapability cap);
        RadioChannel GetCurrentRadioChannel();
        Task<ReturnCode> SetInternalRadioParameters(string protocol, int speed, string sensitivity, bool scrambler, bool errorCorrection, double power);
        bool SetAntenna(int id, string serialNumber);

        /// <summary>
        /// Satellite tracking reads and writes the tracked list and the minimum elevation;
        /// SetSatellite switches a whole list of satellites on or off by the enable flag.
        /// </summary>
        Task<IReadOnlyList<SatelliteTrack>> GetSatelliteTrack();
        double GetSatelliteMinElevation();
        Task<ReturnCode> SetSatelliteTrack(IReadOnlyList<SatelliteTrack> useSatelliteTrack);
        Task<ReturnCode> SetSatelliteMinElevation(double minElevation);
        Task<ReturnCode> SetSatellite(IReadOnlyList<Satellite> satelliteEnableList, bool enable);
    }
}
