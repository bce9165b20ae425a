#region using

using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Bsi.Files;
using Brimeto.Ems.Lsi;
using System.Threading.Tasks;

using System;
using System.Collections.Generic;
using System.Composition;



using Brimeto.Ems.Bsi.Communication;
using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Bsi.Sensors;


#endregion using

namespace Brimeto.Ems.Lsl
{
    /// <summary>
    /// Implementation of <see cref="IGnssInstrumentManager"/> interface.
    /// </summary>
    [Export(typeof(IGnssInstrumentManager))]
    [Shared]
    [Code(Developers.Jianlin)]
    internal class GnssInstrumentManager : ManagerBase, IGnssInstrumentManager
    {
        #region private member field

        /// <summary>Instance of GNSS instrument controller.</summary>
        private IGnssInstrumentController instrumentController;

        /// <summary>Instance of physical GNSS instrument monitor.</summary>
        private IGnssInstrumentMonitor instrumentMonitor;

        /// <summary>GNSS instrument controller factory.</summary>
        private IGnssInstrumentControllerFactory instrumentControllerFactory;

        /// <summary>GNSS instrument physical monitor factory.</summary>
        private IGnssInstrumentMonitorFactory instrumentMonitorFactory;

        /// <summary>Internet port of input ntrip.</summary>
        private int port;

        /// <summary>File system access.</summary>
        private readonly ICommonIOFile fileSystem;

        /// <summary>The current survey state.</summary>
        private GnssSurveyState surveyState;

        private InstrumentCapability instrumentCapability;

        /// <summary>The GNSS instrument capabilities.</summary>
        private GnssInstrumentCapability gnssInstrumentCapability;

        /// <summary>Directory to store downloaded files</summary>
        private string downloadDirectory;

        /// <summary>IP address of input ntrip.</summary>
        private string ip = string.Empty;

        /// <summary>Cached mount points.</summary>
        private List<string> mountPointList = new List<string>();

        #endregion private member field

        #region Event

        /// <summary>Occurs when power status changed.</summary>
        public event Action<PowerStatus> OnPowerStatusChanged;

        /// <summary>Occurs when survey state changed.</summary>
        public event Action<GnssSurveyState> SurveyStateChanged;

        /// <summary>Occurs when download file progress.</summary>
        public event Action<int> OnDownloadFileProgress;

        /// <summary>Occurs when device rtx initialization state changed.</summary>
        public event Action<RtxInitializationState> OnRtxInitializationStateChanged;

        /// <summary>Occurs when Log information update.</summary>
        public event Action<StaticLogInfo> OnLogInfoUpdate;

        /// <summary>Occurs when satellite update.</summary>
        public event Action<IReadOnlyList<SatelliteDetails>> OnSatellitesUpdate;

        /// <summary>Occurs when instrument status changed.</summary>
        public event Action<InstrumentStatus> OnInstrumentStatusChanged;

        /// <summary>Occurs when Reference Station update.</summary>
        public event Action<ReferenceStation> OnReferenceStationUpdate;

        /// <summary>Occurs when a broadcast datum transformation arrives.</summary>
        public event Action<DatumRtcmParameters> OnDatumRtcmParametersUpdate;

        /// <summary>Occurs when the residual grid of a broadcast datum transformation arrives.</summary>
        public event Action<DatumRtcmGridResiduals> OnDatumRtcmGridResidualsUpdate;

        #endregion Event

        /// <summary>
        /// Initializes a new instance of the <see cref="GnssInstrumentManager" /> class.
        /// </summary>
        [ImportingConstructor]
        public GnssInstrumentManager(IGnssInstrumentControllerFactory instrumentControllerFactory, IGnssInstrumentMonitorFactory instrumentMonitorFactory, ICommonIOFile fileSystem, [Import("DownloadDirectoryPath")]string downloadDirectory)
        {
            Requires.NotNull(instrumentControllerFactory, "instrumentControllerFactory");
            Requires.NotNull(instrumentMonitorFactory, "instrumentMonitorFactory");
            Requires.NotNullOrWhiteSpace(downloadDirectory, "downloadDirectory");

            this.instrumentControllerFactory = instrumentControllerFactory;
            this.instrumentMonitorFactory = instrumentMonitorFactory;
            this.fileSystem = fileSystem;
            this.downloadDirectory = downloadDirectory;
            // The constructor always starts on the external receiver; a false result from SwitchTo
            // fails construction through Requires.ValidState.
            Requires.ValidState(SwitchTo(PositionInstrumentType.ExternalProGnss), "SwitchTo PositionInstrumentType.ExternalProGnss failed");
        }

        /// <summary>Switch type of GNSS instrument.</summary>
        /// <param name="instrumentType">The instrument type.</param>
        public bool SwitchTo(PositionInstrumentType instrumentType)
        {
            // Asking for the current type is a no-op that returns true, so the existing
            // controller, monitor and subscriptions are kept rather than rebuilt.
            if (instrumentType == InstrumentType)
            {
                return true;
            }

            // Clear runs before any switch, so the old monitor's events are unbound and a live
            // external controller is disconnected before the new instrument is created.
            Clear();
            if (instrumentType == PositionInstrumentType.None)
            {
                InstrumentType = PositionInstrumentType.None;
                return true;
            }
            if (instrumentType == PositionInstrumentType.ExternalProGnss)
            {
                CreateExternalGnss();
                return true;
            }
            if (instrumentType == PositionInstrumentType.InternalGnss)
            {
                CreateOsGnss();
                return true;
            }

            // Only reached for a type with no branch above; by then Clear has already dropped the
            // previous instrument, so a false result leaves the manager with no controller or
            // monitor while InstrumentType still holds the old value.
            return false;
        }

        /// <summary>
        /// Disposal goes through Clear, so monitor events are unbound and a connected external
        /// receiver is disconnected with "KeepRunning" before the base class releases its
        /// resources.
        /// </summary>
        protected override void ReleaseManagedResources()
        {
            Clear();
            base.ReleaseManagedResources();
        }

        #region private method

        /// <summary>
        /// Create external Gnss instrument.
        /// </summary>
        private void CreateExternalGnss()
        {
            instrumentController = instrumentControllerFactory.GetOrCreate(PositionInstrumentType.ExternalProGnss,"");
            instrumentMonitor = instrumentMonitorFactory.GetOrCreate(PositionMonitorType.ExternalProGnss,"");

            // InstrumentType is set before binding, so a handler raised during binding already
            // sees the new type.
            InstrumentType = PositionInstrumentType.ExternalProGnss;
            BindMonitorEvents();
        }

        /// <summary>
        /// Create OS based Gnss instrument.
        /// </summary>
        private void CreateOsGnss()
        {
            // The built-in receiver has no controller, so every controller-backed member below
            // falls back to its "not supported" or empty result, and InstrumentStatus reads as
            // Disconnected.
            instrumentController = null;
            instrumentMonitor = instrumentMonitorFactory.GetOrCreate(PositionMonitorType.InternalGnss,"");

            InstrumentType = PositionInstrumentType.InternalGnss;
            BindMonitorEvents();
        }

        /// <summary>
        /// Subscribe instrument events.
        /// </summary>
        private void BindMonitorEvents()
        {
            // A null monitor from the factory leaves the manager with no forwarded events and no
            // exception.
            if (instrumentMonitor != null)
            {
                instrumentMonitor.OnInstrumentStatusChanged += OnInstrumentStatusChange;
                instrumentMonitor.OnSurveyStateChanged += InstrumentMonitor_OnSurveyStateChanged;
                instrumentMonitor.OnPowerStatusChanged += instrumentMonitor_OnPowerStatusChanged;
                instrumentMonitor.OnSatellitesUpdate += InstrumentMonitor_OnSatellitesUpdate;
                instrumentMonitor.OnReferenceStationUpdate += InstrumentMonitor_OnReferenceStationUpdate;
                instrumentMonitor.OnLogInfoUpdate += InstrumentMonitor_OnLogInfoUpdate;
                instrumentMonitor.OnRtxInitializationStateChanged += InstrumentMonitor_OnRtxInitializationStateChanged;
                instrumentMonitor.OnDownloadFileProgress += instrumentMonitor_OnDownloadFileProgress;
            }
        }

        /// <summary>
        /// Remove Instrument instrument events.
        /// </summary>
        private void UnBindMonitorEvents()
        {
            if (instrumentMonitor != null)
            {
                instrumentMonitor.OnInstrumentStatusChanged -= OnInstrumentStatusChange;
                instrumentMonitor.OnSurveyStateChanged -= InstrumentMonitor_OnSurveyStateChanged;
                instrumentMonitor.OnPowerStatusChanged -= instrumentMonitor_OnPowerStatusChanged;
                instrumentMonitor.OnSatellitesUpdate -= InstrumentMonitor_OnSatellitesUpdate;
                instrumentMonitor.OnReferenceStationUpdate -= InstrumentMonitor_OnReferenceStationUpdate;
                instrumentMonitor.OnLogInfoUpdate -= InstrumentMonitor_OnLogInfoUpdate;
                instrumentMonitor.OnRtxInitializationStateChanged -= InstrumentMonitor_OnRtxInitializationStateChanged;
                instrumentMonitor.OnDownloadFileProgress -= instrumentMonitor_OnDownloadFileProgress;
            }
        }

        /// <summary>
        /// Clear instruments objects and event subscription.
        /// </summary>
        private void Clear()
        {
            // Unbinding must come before the monitor field is nulled, because UnBindMonitorEvents
            // reads that field and does nothing when it is null.
            UnBindMonitorEvents();

            instrumentMonitor = null;
            if (instrumentController != null)
            {
                // Blocks on the disconnect task with Wait, so the switch and disposal do not
                // continue until the controller has answered. Disconnect returns
                // Error_NotConnected without calling the controller unless the status is Connected
                // or Ready.
                Disconnect("KeepRunning").Wait();
                instrumentController = null;
            }
        }
        #endregion

        #region Event deal with

        /// <summary>
        /// Deal event for Instrument status changed.
        /// </summary>
        /// <param name="obj">The Instrument status.</param>
        private void OnInstrumentStatusChange(InstrumentStatus obj)
        {
            // The branches test the controller's current InstrumentStatus property, not the obj
            // argument; obj is only passed on to subscribers.
            if (InstrumentStatus == InstrumentStatus.Disconnected)
            {
                // Losing or restarting the connection resets the cached survey state, so the Start
                // methods' duplicate check does not block a new survey after reconnecting.
                surveyState = GnssSurveyState.None;
            }
            else if (InstrumentStatus == InstrumentStatus.Connecting)
            {
                surveyState = GnssSurveyState.None;
            }
            else if (InstrumentStatus == InstrumentStatus.Ready)
            {
                // Capabilities are cached only on Ready and only for the external controller;
                // otherwise the fields keep their earlier values, which may be from a previous
                // connection.
                if (instrumentController != null)
                {
                    instrumentCapability = instrumentController.InstrumentCapabilities;
                    gnssInstrumentCapability = instrumentController.GnssInstrumentCapabilities;
                }
            }

            // Connected, Ready and Disconnected all drop the cached NTRIP endpoint and mount
            // points, so the next GetMountPoints call queries the receiver again.
            if (InstrumentStatus == InstrumentStatus.Disconnected ||
                InstrumentStatus == InstrumentStatus.Connected ||
                InstrumentStatus == InstrumentStatus.Ready)
            {
                ip = string.Empty;
                port = 0;
                mountPointList.Clear(); 
            }

            // Subscribers are told after the local state has been updated, so reading Surveystate
            // or the capabilities from the handler gives the new values.
            OnInstrumentStatusChanged?.Invoke(obj);
        }

        /// <summary>
        /// Deal event for Survey state changed.
        /// </summary>
        /// <param name="obj">The survey state.</param>
        private void InstrumentMonitor_OnSurveyStateChanged(GnssSurveyState obj)
        {
            // The cached state is what the Start, Stop and GetMountPoints guards check, so it must
            // be updated before subscribers run.
            surveyState = obj;
            SurveyStateChanged?.Invoke(obj);
        }

        /// <summary>
        /// Deal event for Power status changed.
        /// </summary>
        /// <param name="obj">The power status.</param>
        private void instrumentMonitor_OnPowerStatusChanged(PowerStatus obj)
        {
            OnPowerStatusChanged?.Invoke(obj);
        }

        /// <summary>
        /// Deal event for Satellite update.
        /// </summary>
        /// <param name="obj">The Satellite details.</param>
        protected virtual void InstrumentMonitor_OnSatellitesUpdate(IReadOnlyList<SatelliteDetails> obj)
        {
            OnSatellitesUpdate?.Invoke(obj);
        }

        /// <summary>
        /// Deal event for Reference Station update.
        /// </summary>
        /// <param name="obj">The reference Station.</param>
        protected virtual void InstrumentMonitor_OnReferenceStationUpdate(ReferenceStation obj)
        {
            OnReferenceStationUpdate?.Invoke(obj);
        }

        /// <summary>
        /// Deal event for Log Information update.
        /// </summary>
        /// <param name="obj">The log Information.</param>
        protected virtual void InstrumentMonitor_OnLogInfoUpdate(StaticLogInfo obj)
        {
            OnLogInfoUpdate?.Invoke(obj);
        }

        /// <summary>
        /// Deal event for Device rtx initialization state changed.
        /// </summary>
        protected virtual void InstrumentMonitor_OnRtxInitializationStateChanged(RtxInitializationState obj)
        {
            OnRtxInitializationStateChanged?.Invoke(obj);
        }

        /// <summary>
        /// Deal event for Download file progress
        /// </summary>
        private void instrumentMonitor_OnDownloadFileProgress(int obj)
        {
            OnDownloadFileProgress?.Invoke(obj);
        }

        #endregion Event deal with

        #region IInstrumentController Methods

        /// <summary>
        /// StartDriver for instrument.
        /// </summary>
        public async Task<ReturnCode> StartDriver(DriverCategory category)
        {
            // Only the external receiver has a driver to start.
            if (instrumentController == null)
            {
                return ReturnCode.Error_NotSupportedOperation;
            }

            // if init or no unique license connected instrument driver.
            if (InstrumentStatus == InstrumentStatus.Connecting ||
                InstrumentStatus == InstrumentStatus.Unlicensed)
            {
                ReturnCode result = await instrumentController.StartDriver(category);
                return result;
            }

            return ReturnCode.Error_OperationFailed;
        }

        /// <summary>
        /// StopDriver for instrument.
        /// </summary>
        public void StopDriver()
        {
            instrumentController?.StopDriver();
        }

        /// <summary>
        /// Connect to instrument.
        /// </summary>
        /// <param name="type">The connection type.</param>
        /// <param name="connectID">The connection id.</param>
        public Task<ReturnCode> Connect(InstrumentConnectionType type, string connectID)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            // Ready and Connected are both treated as already connected, so a second Connect is
            // refused as a duplicate.
            if (InstrumentStatus == InstrumentStatus.Ready ||
                InstrumentStatus == InstrumentStatus.Connected)
            {
                return Task.FromResult(ReturnCode.Error_DuplicateOperation);
            }
            // Connected has already returned above, so this condition is always false here and the
            // controller's Connect is always called.
            return (InstrumentStatus == InstrumentStatus.Connected ? Task.FromResult(ReturnCode.Error_OperationFailed) : instrumentController.Connect(connectID, type));
        }

        /// <summary>
        /// Disconnect to instrument with mode.
        /// </summary>
        /// <param name="disconenctMode">
        /// The disconnect mode.
        /// </param>
        public Task<ReturnCode> Disconnect(string disconenctMode = "KeepRunning")
        {
            // With the built-in receiver there is nothing to disconnect.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }
            return (InstrumentStatus == InstrumentStatus.Connected || InstrumentStatus == InstrumentStatus.Ready ? instrumentController.Disconnect(disconenctMode) : Task.FromResult(ReturnCode.Error_NotConnected));
        }

        /// <summary>
        /// CancelConnect for instrument.
        /// </summary>
        public Task<ReturnCode> CancelConnect()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }
            return instrumentController.CancelConnect();
        }

        /// <summary>
        /// StartRtk for instrument.
        /// </summary>
        public Task<ReturnCode> StartRtk(string linkParamTypeStr, string corrDataSourceTypeStr, string apn = "", string pin = "", string user = "", string pwd = "",
                                                        int radioChannelId = -1, int portExRadio = -1, BaudRate rate = BaudRate.Baudrate_NONE,
                                                        CharSize bits= CharSize.Bits4, Parity parity = Parity.None,
                                                        StopBits stopbits = StopBits.None, string ip = "", int port = -1,
                                                        string userName = "", string password = "", string correctionFormatStr = "",
                                                        string mountPoint = "", string bluetoothAddr = "",
                                                        int baseStationIndex = -1, double basePointLat = -1, double basePointLon = -1, double basePointH = -1,
                                                        string basePointName = "", string basePointCode = "", double antennaHeight = -1)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            // A corrected survey needs status Ready, not just IsReady. The survey state must be
            // NotRunning or None; any other state counts as a survey already running.
            if (InstrumentStatus == InstrumentStatus.Ready)
            {
                // Both None, the value after a reset, and NotRunning mean no survey is active.
                if (surveyState != GnssSurveyState.NotRunning && surveyState != GnssSurveyState.None)
                    return Task.FromResult(ReturnCode.Error_DuplicateOperation);
                else
                    return instrumentController.StartRtk(linkParamTypeStr, corrDataSourceTypeStr, apn, pin, user, pwd, radioChannelId, portExRadio, rate, bits, parity, stopbits, ip, port, userName, password, correctionFormatStr, mountPoint, bluetoothAddr, baseStationIndex, basePointLat, basePointLon, basePointH, basePointName, basePointCode, antennaHeight);
            }
            return Task.FromResult(ReturnCode.Error_NotConnected);
        }

        /// <summary>
        /// StartRtx for instrument.
        /// </summary>
        public Task<ReturnCode> StartRtx(string linkParamTypeStr, string corrDataSourceTypeStr, string referenceFrame, string referenceFrameEpoch, string tectonicPlate, string stream = "", string apn = "", string pin = "", string user = "", string pwd = "")
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            // Same gate as StartRtk: status must be Ready and no survey active.
            if (InstrumentStatus == InstrumentStatus.Ready)
            {
                if (surveyState != GnssSurveyState.NotRunning && surveyState != GnssSurveyState.None)
                    return Task.FromResult(ReturnCode.Error_DuplicateOperation);
                else
                    return instrumentController.StartRtx(linkParamTypeStr, corrDataSourceTypeStr, referenceFrame, referenceFrameEpoch, tectonicPlate, stream, apn, pin, user, pwd);
            }
            return Task.FromResult(ReturnCode.Error_NotConnected);
        }

        /// <summary>
        /// StopRTK for instrument.
        /// </summary>
        public Task<ReturnCode> StopRTK()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (IsReady)
            {
                // Stopping is only forwarded while the cached state is Running; otherwise the
                // request is rejected as Error_BadRequest without contacting the receiver.
                if (surveyState != GnssSurveyState.Running)
                    return Task.FromResult(ReturnCode.Error_BadRequest);
                else
                    return instrumentController.StopRTK();
            }
            return Task.FromResult(ReturnCode.Error_NotConnected);
        }

        /// <summary>
        /// Scan Receiver By Bluetooth for instrument.
        /// </summary>
        /// <returns>List of Bluetooth.</returns>
        public Task<IEnumerable<IBluetoothDeviceDesc>> ScanReceiverByBluetooth()
        {
            // Both the no-controller and not-ready cases return an empty list rather than null, so
            // callers can enumerate the result directly.
            if (instrumentController == null)
            {
                return Task.FromResult<IEnumerable<IBluetoothDeviceDesc>>(new List<IBluetoothDeviceDesc>());
            }

            if (IsReady)
            {
                return instrumentController.ScanReceiverByBluetooth();
            }
            return Task.FromResult<IEnumerable<IBluetoothDeviceDesc>>(new List<IBluetoothDeviceDesc>());
        }

        /// <summary>
        /// Whether support fast fix for instrument.
        /// </summary>
        /// <returns>Support fast fix or not.</returns>
        public bool IsSupportRtxQuickStart()
        {
            // The built-in receiver never reports quick start support.
            if (instrumentController == null)
            {
                return false;
            }
            return instrumentController.IsSupportRtxQuickStart();
        }

        /// <summary>
        /// RtxQuickStartInitialize for instrument.
        /// </summary>
        /// <param name="latitude">The latitude information.</param>
        /// <param name="longitude">The longtitude information.</param>
        /// <param name="height">The height information.</param>
        public Task<ReturnCode> RtxQuickStartInitialize(double latitude, double longitude, double height)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            return instrumentController.RtxQuickStartInitialize(latitude, longitude, height);
        }

        /// <summary>
        /// RtxQuickStartCancel for instrument.
        /// </summary>
        public Task<ReturnCode> RtxQuickStartCancel()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            return instrumentController.RtxQuickStartCancel();
        }

        /// <summary>
        /// RtxQuickStartComplete for instrument.
        /// </summary>
        public Task<ReturnCode> RtxQuickStartComplete()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            return instrumentController.RtxQuickStartComplete();
        }

        /// <summary>
        /// StartStaticSurvey for instrument.
        /// </summary>
        public Task<ReturnCode> StartStaticSurvey(SurveyType type, string name, string code, double interval, int duration,
                                                  double antennaHeight, string measureMethod, string filePath = "", string fileName = "")
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            // Static survey operations use IsReady from the controller, unlike StartRtk and
            // StartRtx which check InstrumentStatus == Ready.
            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.StartStaticSurvey(type, name, code, interval, duration, antennaHeight, measureMethod);
        }


        /// <summary>
        /// BeginPointOccupation for instrument.
        /// </summary>
        public Task<ReturnCode> BeginPointOccupation(string name, string code, double antennaHeight, string measureMethod, string filePath = "", string fileName = "")
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.BeginPointOccupation(name, code, antennaHeight, measureMethod);
        }

        /// <summary>
        /// EndPointOccupation for instrument.
        /// </summary>
        public Task<ReturnCode> EndPointOccupation(string name, string code, double antennaHeight, string measureMethod, string filePath = "", string fileName = "")
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.EndPointOccupation(name, code, antennaHeight, measureMethod);
        }

        /// <summary>
        /// StopStaticSurvey for instrument.
        /// </summary>
        public Task<ReturnCode> StopStaticSurvey()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.StopStaticSurvey();
        }

        /// <summary>
        /// StartStaticCheck for instrument.
        /// </summary>
        public Task<ReturnCode> StartStaticCheck()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.StartStaticCheck();
        }

        /// <summary>
        /// ContinueStaticLogSession for instrument.
        /// </summary>
        public Task<ReturnCode> ContinueStaticLogSession()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.ContinueStaticLogSession();
        }

        /// <summary>
        /// Whether the instrument runs a fast-static session that can be continued.
        /// </summary>
        public bool IsContinueFastStatic
        {
            get { return instrumentController != null && instrumentController.IsContinueFastStatic; }
        }

        /// <summary>
        /// Disconnect the correction source that comes over a link.
        /// </summary>
        public Task<ReturnCode> DisconnectCorrectionSourceAsync(LinkParameterType linkParameterType)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.DisconnectCorrectionSourceAsync(linkParameterType.ToString());
        }

        /// <summary>
        /// Disconnect the correction source that comes over a link, and wait for it.
        /// </summary>
        public void DisconnectCorrectionSource(LinkParameterType linkParameterType)
        {
            DisconnectCorrectionSourceAsync(linkParameterType).Wait();
        }

        /// <summary>
        /// Delete All File for instrument.
        /// </summary>
        public Task<ReturnCode> DeleteAllFiles()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.DeleteAllFiles();
        }

        /// <summary>
        /// Get List Of File Informations.
        /// </summary>
        public Task<IReadOnlyList<ReceiverFileInfo>> GetReceiverFileInfos()
        {
            // File listing returns an empty list, not an error, when no controller exists or it is
            // not ready.
            if (instrumentController == null)
            {
                return Task.FromResult<IReadOnlyList<ReceiverFileInfo>>(new List<ReceiverFileInfo>());
            }

            if (!IsReady)
            {
                return Task.FromResult<IReadOnlyList<ReceiverFileInfo>>(new List<ReceiverFileInfo>());
            }
            return instrumentController.GetReceiverFileInfos();
        }

        /// <summary>
        /// Download Receiver File for instrument.
        /// </summary>
        public Task<ReturnCode> DownloadReceiverFile(string filename, string dest_path)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            // The not-ready case returns Error_NotSupportedOperation here, not Error_NotConnected
            // as the survey methods do.
            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }
            return instrumentController.DownloadReceiverFile(filename, dest_path);
        }


        /// <summary>
        /// Cancel Download Receiver File for instrument.
        /// </summary>
        public Task<ReturnCode> CancelDownloadReceiverFile()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }
            return instrumentController.CancelDownloadReceiverFile();
        }

        /// <summary>
        /// Delete File for instrument.
        /// </summary>
        public Task<ReturnCode> DeleteFile(string filename)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }
            return instrumentController.DeleteFile(filename);
        }

        /// <summary>Gets the power status.</summary>
        /// <value>
        /// The power status.
        /// </value>
        public PowerStatus PowerStatus
        {
            get
            {
                // Without a controller a placeholder status is built: Unknown source, level 0, and
                // the Unknown battery state as text.
                if (instrumentController == null)
                {
                    return new PowerStatus( PowerSourceType.Unknown, 0d, false, BatteryState.Unknown.ToString());
                }
                return instrumentController.PowerStatus;
            }
        }

        /// <summary>
        /// Get receiver radio settings.
        /// </summary>
        /// <returns>The radio object.</returns>
        public Task<GNSSRadio> GetRadioParamters()
        {
            // Both fallback paths return a fresh default GNSSRadio rather than null.
            if (instrumentController == null)
            {
                return Task.FromResult(new GNSSRadio());
            }

            if (!IsReady)
            {
                return Task.FromResult(new GNSSRadio());
            }
            return instrumentController.GetRadioParamters();
        }

        /// <summary> Get Internal Radio Supported Items </summary>
        public GNSSRadio GetInternalRadioSupportedItems(string protocol)
        {
            // Returns null when there is no controller or the status is anything but Ready.
            return instrumentController == null || InstrumentStatus != InstrumentStatus.Ready ? null : instrumentController.GetInternalRadioSupportedItems(protocol);
        }

        /// <summary> List the protocols of the internal radio </summary>
        public IEnumerable<string> ListSupportedRadioModes()
        {
            return instrumentController == null ? new List<string>() : instrumentController.ListSupportedRadioModes();
        }

        /// <summary> List the air link speeds that a protocol takes </summary>
        public IEnumerable<int> ListSupportedSpeedRates(string protocol)
        {
            return instrumentController == null ? new List<int>() : instrumentController.ListSupportedSpeedRates(protocol);
        }

        /// <summary> List the output powers that a protocol takes </summary>
        public IEnumerable<double> ListSupportedOutputPowerModes(string protocol)
        {
            return instrumentController == null ? new List<double>() : instrumentController.ListSupportedOutputPowerModes(protocol);
        }

        /// <summary> List the sensitivities that a protocol takes </summary>
        public IEnumerable<string> ListSupportedSensitivityModes(string protocol)
        {
            return instrumentController == null ? new List<string>() : instrumentController.ListSupportedSensitivityModes(protocol);
        }

        /// <summary> Get what a protocol takes, with the values it offers for each </summary>
        public void GetInternalRadioRelatedParameters(string protocol, out GNSSRadio gnssRadio,
            out IEnumerable<int> supportedSpeedRates, out IEnumerable<double> supportedPowers, out IEnumerable<string> supportedSensitivities)
        {
            gnssRadio = GetInternalRadioSupportedItems(protocol);
            supportedSpeedRates = ListSupportedSpeedRates(protocol);
            supportedPowers = ListSupportedOutputPowerModes(protocol);
            supportedSensitivities = ListSupportedSensitivityModes(protocol);
        }

        /// <summary> Scan the channels of the internal radio into the capabilities </summary>
        public List<RadioChannel> GetRadioChannel(GnssInstrumentCapability cap)
        {
            return instrumentController == null || !IsReady ? new List<RadioChannel>() : instrumentController.GetRadioChannel(cap);
        }

        /// <summary> Set the internal radio </summary>
        public Task<ReturnCode> SetInternalRadioParameters(GNSSRadio gnssRadio)
        {
            return SetInternalRadioParameters(gnssRadio.Protocol, gnssRadio.Speed, gnssRadio.Sensitivity, gnssRadio.Scrambler, gnssRadio.Fec, gnssRadio.Power);
        }

        /// <summary> Set the antenna the instrument measures with </summary>
        public bool SetAntenna(int id, string serialNumber)
        {
            return instrumentController != null && IsReady && instrumentController.SetAntenna(id, serialNumber);
        }

        /// <summary>Gets the mount points.</summary>
        /// <param name="linkParamTypeStr">The link parameter type string.</param>
        /// <param name="ip">The ip.</param>
        /// <param name="port">The port.</param>
        /// <param name="apn">The apn.</param>
        /// <param name="pin">The pin.</param>
        /// <param name="user">The user.</param>
        /// <param name="pwd">The PWD.</param>
        /// <returns>
        /// List of mount points to GNSS receiver.
        /// </returns>
        public async Task<IReadOnlyList<string>> GetMountPoints(string linkParamTypeStr, string ip, int port, string apn = "", string pin = "", string user = "", string pwd = "")
        {
            if (instrumentController != null && IsReady)
            {
                // The receiver is queried again only when the endpoint changes or the cache is
                // empty; otherwise the cached list is returned.
                if (this.ip != ip || this.port != port || mountPointList.Count == 0)
                {
                    // The query is skipped while a survey is active, so a changed endpoint then
                    // returns the old cached list, which may belong to another endpoint.
                    if (surveyState == GnssSurveyState.NotRunning || surveyState == GnssSurveyState.None)
                    {
                        // The endpoint is stored before the await, so a call that arrives during
                        // the query with the same ip and port finds an empty list and starts
                        // another query.
                        this.ip = ip;
                        this.port = port;

                        mountPointList.Clear();
                        IReadOnlyList<string> result = await instrumentController.GetMountPoints(linkParamTypeStr, ip, port, apn, pin, user, pwd);

                        // The cached list itself is returned below, so callers share it, and a
                        // later status change that clears the cache also empties their reference.
                        mountPointList.AddRange(result);
                    }
                }

                // Shared cache list; see the note above.
                return mountPointList;
            }

            return new List<string>();
        }

        /// <summary>Lists the supported reference frame epochs.</summary>
        /// <param name="corrDataSrcTypeStr">The corr data source type string.</param>
        /// <returns>List of reference frame epochs.</returns>
        public IEnumerable<string> ListSupportedReferenceFrameEpochs(string corrDataSrcTypeStr)
        {
            if (instrumentController == null)
            {
                return new List<string>();
            }

            return instrumentController.ListSupportedReferenceFrameEpochs(corrDataSrcTypeStr);
        }

        /// <summary>Lists the supported reference frames.</summary>
        /// <param name="corrDataSrcTypeStr">The corr data source type string.</param>
        /// <returns> List of reference frames.</returns>
        public IEnumerable<string> ListSupportedReferenceFrames(string corrDataSrcTypeStr)
        {
            if (instrumentController == null)
            {
                return new List<string>();
            }

            return instrumentController.ListSupportedReferenceFrames(corrDataSrcTypeStr);
        }

        /// <summary>Gets the tectonic plates.</summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="height">The height.</param>
        /// <returns>List of tectonic plates</returns>
        public IEnumerable<TectonicPlateInfo> GetTectonicPlates(double latitude, double longitude, double height)
        {
            if (instrumentController == null)
            {
                return new List<TectonicPlateInfo>();
            }

            return instrumentController.GetTectonicPlates(latitude, longitude, height);
        }

        /// <summary>Gets the tectonic plates asynchronous.</summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="height">The height.</param>
        /// <returns>List of tectonic plates</returns>
        public Task<IEnumerable<TectonicPlateInfo>> GetTectonicPlatesAsync(double latitude, double longitude, double height)
        {
            if (instrumentController == null)
            {
                return Task.FromResult<IEnumerable<TectonicPlateInfo>>(new List<TectonicPlateInfo>());
            }

            return instrumentController.GetTectonicPlatesAsync(latitude, longitude, height);
        }

        /// <summary>Lists the supported RTX data streams.</summary>
        /// <returns>List of supported RTX data streams.</returns>
        public IEnumerable<string> ListSupportedRTXDataStreams()
        {
            if (instrumentController == null)
            {
                return new List<string>();
            }

            return instrumentController.ListSupportedRTXDataStreams();
        }

        /// <summary>Gets the subscriptions.</summary>
        /// <returns>List of subscriptions.</returns>
        public IEnumerable<Subscription> GetSubscriptions()
        {
            // This is the only list member that returns null rather than an empty collection when
            // there is no controller.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.GetSubscriptions();
        }

        /// <summary>Gets the supported correction data source type.</summary>
        /// <param name="linkTypeStr">The link type string.</param>
        /// <returns>List of the supported correction data source type.</returns>
        public List<string> GetSupportedCorrectionDataSourceType(string linkTypeStr)
        {
            if (instrumentController == null)
            {
                return new List<string>();
            }

            return instrumentController.GetSupportedCorrectionDataSourceType(linkTypeStr);
        }

        /// <summary>Gets the current radio channel.</summary>
        public RadioChannel GetCurrentRadioChannel()
        {
            // Returns null unless there is a controller and it is ready.
            if (instrumentController != null && IsReady)
            {
                return instrumentController.GetCurrentRadioChannel();
            }

            return null;
        }

        /// <summary>Sets the internal radio parameters.</summary>
        /// <param name="protocol">The protocol.</param>
        /// <param name="speed">The speed.</param>
        /// <param name="sensitivity">The sensitivity.</param>
        /// <param name="scrambler">if set to <c>true</c> [scrambler].</param>
        /// <param name="errorCorrection">if set to <c>true</c> [error correction].</param>
        /// <param name="power">The power.</param>
        public Task<ReturnCode> SetInternalRadioParameters(string protocol, int speed, string sensitivity, bool scrambler, bool errorCorrection, double power)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.SetInternalRadioParameters(protocol, speed, sensitivity, scrambler, errorCorrection, power);
        }

        /// <summary>Sets the satellite track.</summary>
        /// <param name="trackList">The track list.</param>
        public Task<ReturnCode> SetSatelliteTrack(IReadOnlyList<SatelliteTrack> trackList)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            // Success is judged by reading the track list back after the set completes: Ok only if
            // the task ran to completion with Ok and the list is non-empty.
            return IsReady ? instrumentController.SetSatelliteTrack(trackList).ContinueWith(t =>
                                t.IsCompleted && t.Status == TaskStatus.RanToCompletion && t.Result == ReturnCode.Ok ?
                                    SatelliteTrackList.Count > 0 ?
                                        ReturnCode.Ok : ReturnCode.Error_OperationFailed
                                    : ReturnCode.Error_OperationFailed) :
                            Task.FromResult(ReturnCode.Error_NotConnected);
        }

        /// <summary>Sets the satellite minimum elevation.</summary>
        /// <param name="minElevation">The minimum elevation.</param>
        public Task<ReturnCode> SetSatelliteMinElevation(double minElevation)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            // Success is judged by reading MinElevation back: Ok only if the task ran to
            // completion with Ok and the value is 0 or more; a NaN read also fails the check.
            return IsReady ? instrumentController.SetSatelliteMinElevation(minElevation).ContinueWith(t =>
                               t.IsCompleted && t.Status == TaskStatus.RanToCompletion && t.Result == ReturnCode.Ok ?
                                   MinElevation >= 0.0 ?
                                       ReturnCode.Ok : ReturnCode.Error_OperationFailed
                                   : ReturnCode.Error_OperationFailed) :
                           Task.FromResult(ReturnCode.Error_NotConnected);
        }

        /// <summary>Sets the satellite.</summary>
        /// <param name="SatelliteList">The satellite list.</param>
        /// <param name="enble">if set to <c>true</c> [enble].</param>
        public Task<ReturnCode> SetSatellite(IReadOnlyList<Satellite> SatelliteList, bool enble)
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
            return instrumentController.SetSatellite(SatelliteList, enble);
        }

        #endregion IInstrumentController Methods

        #region IGnssInstrumentManager Methods

        /// <summary>Gets the instrument type.</summary>
        /// <value>
        /// The type of the instrument.
        /// </value>
        public PositionInstrumentType InstrumentType { get; private set; }

        /// <summary>Gets the instrument status.</summary>
        /// <value>
        /// The instrument status.
        /// </value>
        public InstrumentStatus InstrumentStatus
        {
            get
            {
                if (instrumentController == null)
                {
                    // With no controller, as with the built-in receiver, the status always reads
                    // Disconnected.
                    return InstrumentStatus.Disconnected;
                }
                return instrumentController.InstrumentStatus;
            }
        }

        /// <summary>Gets the survey state.</summary>
        /// <value>
        /// The survey state.
        /// </value>
        public GnssSurveyState Surveystate
        {
            get { return surveyState; }
        }

        /// <summary>Gets the instrument property.</summary>
        /// <value>
        /// The instrument property.
        /// </value>
        public InstrumentProperty InstrumentProperties
        {
            get
            {
                if (instrumentController == null)
                {
                    return new InstrumentProperty();
                }
                return instrumentController.InstrumentProperties;
            }
        }

        /// <summary>Gets the instrument capabilities.</summary>
        /// <value>
        /// The instrument capabilities.
        /// </value>
        public InstrumentCapability InstrumentCapabilities
        {
            get { return instrumentCapability; }
        }
        /// <summary>Gets the GNSS instrument capabilities.</summary>
        /// <value>
        /// The GNSS instrument capabilities.
        /// </value>
        public GnssInstrumentCapability GnssInstrumentCapabilities
        {
            get { return gnssInstrumentCapability; }
        }

        /// <summary> Gets the min elevation. </summary>
        /// <value>
        /// The min elevation.
        /// </value>
        public double MinElevation
        {
            get
            {
                if (instrumentController == null)
                {
                    // NaN marks "no controller" so it cannot be mistaken for a real elevation of
                    // 0.
                    return double.NaN;
                }
                return instrumentController.GetSatelliteMinElevation();
            }
        }

        /// <summary>Gets the satellite track.</summary>
        /// <value>
        /// The satellite track list.
        /// </value>
        public List<SatelliteTrack> SatelliteTrackList
        {
            get
            {
                if (instrumentController == null)
                {
                    return new List<SatelliteTrack>();
                }
                // Blocks the caller until the controller's task finishes, and the cast throws if
                // the controller returns anything other than a List.
                return (List<SatelliteTrack>)instrumentController.GetSatelliteTrack().Result;
            }
        }

        /// <summary>Gets the measure method.</summary>
        /// <value>
        /// The measure method.
        /// </value>
        public List<string> MeasurementMethod
        {
            get
            {
                if (instrumentController == null)
                {
                    return new List<string>();
                }
                // The cast requires the controller to return a List<string>; any other enumerable
                // throws InvalidCastException.
                return (List<string>)instrumentController.GetMeasureMethod();
            }
        }

        /// <summary> Gets or sets the Directory to store downloaded files </summary>
        public string DownloadDirectory
        {
            get { return downloadDirectory; }
            set
            {
                // The value is validated and the directory created before it is stored, so a
                // failure leaves the previous path in place.
                Requires.NotNullOrWhiteSpace(value, "DownloadDirectory");
                // Only the setter creates the directory; the path given to the constructor is
                // stored without creating it.
                fileSystem.DirCreate(value);
                downloadDirectory = value;
            }
        }

        /// <summary>
        /// Is Ready.
        /// </summary>
        public bool IsReady
        {
            get
            {
                if (instrumentController == null)
                {
                    return false;
                }
                return instrumentController.IsReady;
            }
        }

        #endregion IGnssInstrumentManager Methods
    }
}
