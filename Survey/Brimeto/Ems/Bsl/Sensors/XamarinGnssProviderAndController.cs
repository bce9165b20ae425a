/*
 * Adapts an Android GNSS driver library and a Bluetooth LE communicator to the app's position
 * provider, instrument controller and instrument monitor interfaces. StartDriver builds a
 * DriverManager for the chosen category on a background task and completes when the manager
 * delivers a driver, from which one sensor is created. Connect requires that driver, opens the
 * communicator by instrument id and runs a text handshake; a recognised reply connects the sensor,
 * binds its power, survey and satellite events, starts positioning and reports Ready. Sensor
 * events are translated into the app's own events, and status and survey changes are published
 * only when the value actually changes. Disconnect, the timeout handler and StopDriver reverse the
 * connection through DisconnectSensor, whose teardown steps run one caller at a time under a lock.
 */
using Android.App;
using System;
using System.Linq;
using System.Timers;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Collections.Generic;
using Brimeto.Ems.Units;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Cross.Handler;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Core.Portable;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;
using Communicator.RSeries;
using System.Composition;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.DriverManagement;
using Brimeto.Brasatec.DriverManagement.Android;
using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Ems.Bsl.Sensors
{
    /// <summary>
    /// Xamarin implementation of GNSS sensor.
    /// It includes BRASATEC/TPSDK libraries that could be only ran on Android OS.
    /// </summary>
    [Export(typeof(IGnssPositionProvider))]
    [ExportMetadata("Provider", PositionProviderType.Smartphone)]
    [Export(typeof(IGnssInstrumentController))]
    [ExportMetadata("Instrument", PositionInstrumentType.Smartphone)]
    [Export(typeof(IGnssInstrumentMonitor))]
    [ExportMetadata("Monitor", PositionMonitorType.Smartphone)]
    [Shared]
    [Code(Developers.LuYin)]
    partial class XamarinGnssProviderAndController : DisposableObject, IGnssPositionProvider, IGnssInstrumentController, IGnssInstrumentMonitor
    {
        #region Public Properties and events

        /// <summary>
        /// Occurs when status of the position source changed.
        /// </summary>
        public event ProtectedEventHandler<PositionProviderStatus> OnPositionStatusChanged;

        /// <summary>
        /// Occurs when position data came with rate set by SetReportRate method.
        /// </summary>
        public event ProtectedEventHandler<IGnssPositionReading> OnPositionChanged;

        /// <summary>
        /// Occurs when the power status of the instrument changed.
        /// </summary>
        public event Action<PowerStatus> OnPowerStatusChanged;

        /// <summary>
        /// Occurs when the instrument status changed.
        /// </summary>
        public event Action<InstrumentStatus> OnInstrumentStatusChanged;

        /// <summary>
        /// Occurs when satellites information updated.
        /// </summary>
        public event Action<IReadOnlyList<SatelliteDetails>> OnSatellitesUpdate;

        /// <summary>
        /// Occurs when the reference station updated.
        /// </summary>
        public event Action<ReferenceStation> OnReferenceStationUpdate;

        /// <summary>
        /// Occurs when the survey state changed.
        /// </summary>
        public event Action<GnssSurveyState> OnSurveyStateChanged;

        /// <summary>
        /// Occurs when static log information updated.
        /// </summary>
        public event Action<StaticLogInfo> OnLogInfoUpdate;

        /// <summary>
        /// Occurs when download progress of a file changed.
        /// </summary>
        public event Action<int> OnDownloadFileProgress;

        /// <summary>
        /// Occurs when RTX initialization state changed.
        /// </summary>
        public event Action<RtxInitializationState> OnRtxInitializationStateChanged;
        #endregion

        #region Private variables

        /// <summary>
        /// Passed to ReportInterval by the parameterless constructor.
        /// </summary>
        private const int kDefaultInterval = 1000; // definition of gnss/grs sensor default interval

        // dirver / sensor related variables
        private IDriver driver;
        /// <summary>
        /// Created in the NewDriver handler and set back to null by StopDriver; the connect and
        /// disconnect paths dereference it directly, relying on isDriverStart having been set in
        /// the same handler.
        /// </summary>
        private ISensor sensor;
        /// <summary>
        /// Replaced on each StartDriver call that reaches the category switch;
        /// ReleaseManagedResources treats a non-null manager together with a non-null sensor as
        /// "driver still running".
        /// </summary>
        private DriverManager driverManager;
        /// <summary>
        /// Held only while its LogInfoUpdate handler is attached; ClearSurveyLogSessionHoster
        /// detaches the handler and drops the reference on disconnect.
        /// </summary>
        private ISurveyLogSession surveyLogSession;
        /// <summary>
        /// Held only while its FileImportProgress handler is attached; ClearReceiverFilesHoster
        /// detaches the handler and drops the reference on disconnect.
        /// </summary>
        private IBrasatecReceiverFiles receiverFilesHoster;
        /// <summary>
        /// Raw satellite list from the most recent satellite update, kept alongside the converted
        /// details that are published.
        /// </summary>
        private List<ISatellite> satellites;     

        /// <summary>
        /// Created once in the constructor and reused for every connection; its CurrentCommunicator
        /// is the link used by the handshake, DisconnectSensor and CancelConnect.
        /// </summary>
        private ICommunicatorProvider communicatorProvider;
        /// <summary>
        /// Becomes true only inside the NewDriver handler and false at the start of StopDriver; it
        /// gates Connect and makes a repeated StartDriver return AlreadyDone.
        /// </summary>
        private bool isDriverStart;
        /// <summary>
        /// Start checks this to skip StartPositionHandler when positioning already runs.
        /// </summary>
        private bool positionStarted;
        /// <summary>
        /// Set by the test-and-set in IsPositionStarting under lockStartingPosition.
        /// </summary>
        private bool positionStarting;
        private bool positionStopping;
        /// <summary>
        /// Serialises DisconnectSensor, so a sensor timeout and an explicit Disconnect cannot run
        /// the teardown steps at the same time.
        /// </summary>
        private object lockDisconnect = new object();
        /// <summary>
        /// Serialises CancelConnect calls on the current communicator.
        /// </summary>
        private object lockCancelConnect = new object();
        /// <summary>
        /// Guards the read-then-set of positionStarting in IsPositionStarting so only one caller
        /// sees false.
        /// </summary>
        private object lockStartingPosition = new object();
        private object lockStoppingPosition = new object();
        #endregion

        #region Constructor definition

        /// <summary>
        /// Parameterless constructor used through composition; the class is exported as a shared
        /// part, so all three interfaces resolve to the same instance and state.
        /// </summary>
        public XamarinGnssProviderAndController() : this(kDefaultInterval) { }

        /// <summary>
        /// Sets the starting state: no driver loaded, flags cleared, and a reading stamped with the
        /// current time so LatestValue holds an object before any position arrives.
        /// </summary>
        public XamarinGnssProviderAndController(int setTime)
        {
            // init report rate
            ReportInterval = setTime;

            // init IGnssInstrumentController
            InstrumentStatus = InstrumentStatus.NotLoadDriver;

            // init IGnssPositionProvider
            LatestValue = new GnssPositionReading(DateTimeOffset.Now, false);

            // init flags
            positionStarted = false;
            // The Android container is created before CommunicatorContainer.Instance is read; the
            // provider is fixed to BluetoothLE for the object's lifetime.
            isDriverStart = false;

            // init driver providing class
            CommunicatorContainerDroid.CreateInstance();
            communicatorProvider = CommunicatorContainer.Instance.CreateCommunicatorProvider(ConnectionType.BluetoothLE);
        }
        #endregion

        #region Implementation of ReleaseManagedResources and ReleaseUnmanagedResources
        /// <summary>
        /// Nothing unmanaged is owned directly; native resources sit behind the driver and sensor.
        /// </summary>
        protected override void ReleaseUnmanagedResources()
        {
        }

        protected override void ReleaseManagedResources()
        {
            // Both must exist for a driver to have been delivered and not yet stopped; StopDriver
            // nulls sensor, so disposing after a stop does not repeat the teardown.
            if (driverManager != null && sensor != null)
            {
                StopDriver();
            }
        }
        #endregion
        #region Implementation of driver methods
        /// <summary>
        /// Load driver and check license.
        /// </summary>
        public Task<ReturnCode> StartDriver(DriverCategory category = DriverCategory.Gnss)
        {
            // A loaded driver is kept; a second call does not build another manager.
            if (isDriverStart)
            {
                return Task.FromResult(ReturnCode.AlreadyDone);
            }

            // Completed by whichever comes first: a load exception, a license exception or the
            // NewDriver event; TrySetResult ignores every later result, so a license error after
            // success does not change the returned code.
            TaskCompletionSource<ReturnCode> tcs_load_driver = new TaskCompletionSource<ReturnCode>();

            this.Logger<XamarinGnssProviderAndController>().Info("TPSDK driver type:" + category.ToString());

            // The returned task finishes when the completion source is set, not when this Task.Run
            // body ends; if none of the three outcomes occurs, the task stays pending.
            Task.Run(() =>
            {
                // The native library directory is set before any DriverManager is created in the
                // switch below.
                NativeDependencyLoader.Instance.LibDir = Android.App.Application.Context.ApplicationInfo.NativeLibraryDir;
                try
                {
                    // The category selects the ISV details and driver assembly; AtomDriverSite
                    // loads the same RSeries assembly as Gnss but registers under different ISV
                    // details, and a category matching no case leaves driverManager unchanged.
                    switch (category)
                    {
                        case DriverCategory.Gnss:
                            driverManager = new DriverManager(IsvDetails.Developer, Android.App.Application.Context);
                            driverManager.RegisterDriverAssembly(Assembly.Load("Brimeto.Brasatec.Driver.CarpoBased.Driver.RSeries.Android"));
                            break;
                        case DriverCategory.AtomDriver:
                            driverManager = new DriverManager(new IsvDetails("TPSDK - Brimeto Atom v1.0", "<ATOM_ISV_APP_ID>"), Android.App.Application.Context);
                            driverManager.RegisterDriverAssembly(Assembly.Load("Brimeto.Brasatec.Driver.CarpoBased.Driver.SP80.Android"));
                            break;
                        case DriverCategory.AtomDriverSite:                          
                            driverManager = new DriverManager(new IsvDetails("TPSDK - Brimeto Atom Site v1.0", "<ATOM_SITE_ISV_APP_ID>"), Android.App.Application.Context);
                            driverManager.RegisterDriverAssembly(Assembly.Load("Brimeto.Brasatec.Driver.CarpoBased.Driver.RSeries.Android"));
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // license exception should be handled here
                    this.Logger<XamarinGnssProviderAndController>().Error("Load assembly failed" + ex.Message);
                    // Only a message containing "license service" moves the instrument to
                    // LoadDriverFailed; any other load error completes the task with
                    // ExecutionFailed and leaves the status as it was.
                    if (ex.Message.IndexOf("license service") != -1)
                    {
                        ChangeInstrumentStatus(InstrumentStatus.LoadDriverFailed);
                    }
                    tcs_load_driver.TrySetResult(ReturnCode.ExecutionFailed);
                }

                // License failures can also be reported later by the manager through this event,
                // after construction succeeded.
                driverManager.LicenseException += (o, e) =>
                {
                    //post license error and cancel driver
                    ChangeInstrumentStatus(InstrumentStatus.LoadDriverFailed);
                    tcs_load_driver.TrySetResult(ReturnCode.ExecutionFailed);
                };
                try
                {
                    // The handler is attached after the manager is built and its assembly
                    // registered; the driver becomes usable only when this event fires.
                    driverManager.NewDriver += (object sender, NewDriverEventArgs args) =>
                    {
                        driver = args.Driver;
                        sensor = driver.CreateSensor();

                        sensor.ConnectionStateChanged += OnSensorConnectionStateChanged;

                        // Setting the flag here rather than after the switch keeps Connect refused
                        // until a driver and sensor actually exist.
                        isDriverStart = true;
                        ChangeInstrumentStatus(InstrumentStatus.DriverLoaded);
                        // Success is reported as SuccessSync even though it arrives through an
                        // event on another thread.
                        tcs_load_driver.TrySetResult(ReturnCode.SuccessSync);
                    };
                }
                catch (Exception ex)
                {
                    this.Logger<XamarinGnssProviderAndController>().Error("New driver" + ex.Message);
                    tcs_load_driver.TrySetResult(ReturnCode.ExecutionFailed);
                }
            });
            return tcs_load_driver.Task;
        }

        /// <summary>
        /// Stop driver to refresh binary environment.
        /// </summary>
        public void StopDriver()
        {
            // Returns at once when no driver was delivered; otherwise the method blocks on Wait
            // until the forced disconnect and sensor removal have finished.
            if(!isDriverStart)
            {
                return;
            }

            // Cleared before any teardown, so a repeated or overlapping call returns at the first
            // check.
            isDriverStart = false;

            // Nothing was loaded, so there is nothing to disconnect or reset.
            if (InstrumentStatus == InstrumentStatus.NotLoadDriver)          
                return;
            
            // A failed load never connected anything, so only the statuses are reset and no
            // disconnect is attempted.
            if (InstrumentStatus == InstrumentStatus.LoadDriverFailed)
            {
                ChangePositionStatus(PositionProviderStatus.Stopped);
                ChangeInstrumentStatus(InstrumentStatus.NotLoadDriver);
                return;
            }
            // in the other statuses
            // do force disconnect
            Disconnect(DisconnectMode.Forced.ToString()).ContinueWith((t) =>
            {
                // Runs whatever Disconnect returned; when the instrument is not ready Disconnect
                // gives ExecutionFailed without touching the sensor, and the removal below still
                // happens.
                ChangePositionStatus(PositionProviderStatus.Stopped);
                // Passing through DriverLoaded before NotLoadDriver makes ChangeInstrumentStatus
                // publish the reset power status and empty satellite list, e.g. Ready →
                // DriverLoaded (reset sent) → NotLoadDriver.
                ChangeInstrumentStatus(InstrumentStatus.DriverLoaded);

                // remove events
                sensor.ConnectionStateChanged -= OnSensorConnectionStateChanged;

                // Only the sensor is removed and dropped; driver and driverManager are kept, while
                // isDriverStart is already false.
                driver.RemoveSensor(sensor);
                sensor = null;


                // set instrument status to the last status
                ChangeInstrumentStatus(InstrumentStatus.NotLoadDriver);
                this.Logger<XamarinGnssProviderAndController>().Info("Driver removed sensor");
            }).Wait();
        }
        #endregion

        #region Implementation of position related methods
        /// <summary>
        /// Change position status and send to UI if status changed
        /// </summary>
        /// <param name="status">New statue</param>
        private void ChangePositionStatus(PositionProviderStatus status)
        {
            // Publishing only on change means repeated reports of the same status, such as two
            // Stopped calls in a row, raise a single event.
            if (Status != status)
            {
                // record and send new status
                this.Logger<XamarinGnssProviderAndController>().Info($"PositionSourceStatus changed to: {status.ToString()}");
                Status = status;
                ProtectedEventHandlerHelper.Publish(OnPositionStatusChanged, Status);
            }
        }
        #endregion

        #region Implementation of instrucment-related methods and callbacks
        /// <summary>
        /// Translates the sensor's connection state into instrument and position statuses;
        /// Connected and Ready themselves are set by the handshake in ConnectSensor.
        /// </summary>
        private void OnSensorConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            switch (e.ConnectionState)
            {
                // A plain disconnect only updates the status; events and hosters stay bound until
                // DisconnectSensor runs.
                case ConnectionState.Disconnected:
                    ChangeInstrumentStatus(InstrumentStatus.Disconnected);
                    break;
                // A timeout tears the link down synchronously under lockDisconnect, ignoring the
                // returned code, then resets to DriverLoaded and stops the position status.
                case ConnectionState.Timeout:
                    // force disconnect
                    DisconnectSensor(DisconnectMode.Forced);
                    ChangeInstrumentStatus(InstrumentStatus.DriverLoaded);
                    ChangePositionStatus(PositionProviderStatus.Stopped);
                    break;
                // Transitional states change nothing.
                case ConnectionState.Disconnecting:
                case ConnectionState.Connecting:
                default:
                    break;
                // A sensor reporting Connected maps to DriverLoaded, which also publishes the
                // power and satellite reset.
                case ConnectionState.Connected:
                    ChangeInstrumentStatus(InstrumentStatus.DriverLoaded);
                    break;

            }
        }

        /// <summary>
        /// Changes status of the InstrumentStatus and send to UI if changed
        /// </summary>
        /// <param name="status">New status</param>
        private void ChangeInstrumentStatus(InstrumentStatus status)
        {
            // Same deduplication as ChangePositionStatus: an unchanged status raises no event and
            // causes no reset.
            if (InstrumentStatus != status)
            {
                // record and send new status
                this.Logger<XamarinGnssProviderAndController>().Info($"InstrumentStatus changed to: {status.ToString()}");
                InstrumentStatus = status;
                OnInstrumentStatusChanged?.Invoke(InstrumentStatus);

                // reset power and satellites information
                if (status == InstrumentStatus.DriverLoaded)
                {
                    // On entering DriverLoaded subscribers get an Unknown power source with value
                    // 0 and an empty satellite list, replacing values left from an earlier
                    // connection.
                    OnPowerStatusChanged?.Invoke(new PowerStatus(PowerSourceType.Unknown, 0d, false, BatteryState.Unknown.ToString()));
                    OnSatellitesUpdate?.Invoke(new List<SatelliteDetails>());
                }
            }
        }

        /// <summary>
        /// Initialization after connected to sensor
        /// </summary>
        private void InitAfterConnected()
        {
            // Each interface is optional; GetInterface returning null skips that subscription, and
            // DestroyEventBeforeDisconnected makes the same null checks when unbinding.
            var brasatecPower = sensor.GetInterface<IBrasatecPower>();
            if (null != brasatecPower)
            {
                brasatecPower.CurrentPowerSourceChanged += BrasatecPower_CurrentPowerSourceChanged;
            }

            var brasatecRtkSurvey = sensor.GetInterface<IBrasatecRtkSurvey>();
            if (null != brasatecRtkSurvey)
            {
                // Survey state and reference station updates are both handled through the RTK
                // survey interface.
                brasatecRtkSurvey.SurveyStateChanged += OnSensorSurveyStateChanged;
                // subscribe ReferenceStationUpdated event for RTK transmission
                brasatecRtkSurvey.ReferenceStationUpdated += brasatecRtkSurvey_ReferenceStationUpdated;

            }

            var brasatecSatellites = sensor.GetInterface<IBrasatecSatellites>();
            if (null != brasatecSatellites)
            {
                brasatecSatellites.SatellitesUpdate += brasatecSatellites_SatellitesUpdate;

                // start satellite streaming
                brasatecSatellites.StartSatelliteStreaming();
            }

            // Positioning starts only after the sensor's events are bound; Start does nothing
            // further when positionStarted is already true.
            Start();
        }

        private void BrasatecPower_CurrentPowerSourceChanged(object sender, PowerSourceEventArgs e)
        {
            // Power changes are forwarded only while IsReady holds; otherwise they are dropped,
            // not stored.
            if (IsReady)
            {
                OnPowerStatusChanged?.Invoke(GetPowerStatus(e.PowerSource));
            }             
        }

        private void OnSensorSurveyStateChanged(object sender, SurveyStateChangedEventArgs e)
        {
            // The sensor state is matched by its enum name, ignoring case; a name outside these
            // five leaves SurveyState unchanged and raises no event.
            string state = e.SurveyState.ToString();
            if (state.Equals("Running", StringComparison.CurrentCultureIgnoreCase))
            {
                ChangeSurveyState(GnssSurveyState.Running);
            }
            else if (state.Equals("Starting", StringComparison.CurrentCultureIgnoreCase))
            {
                ChangeSurveyState(GnssSurveyState.Starting);
            }
            else if (state.Equals("NotRunning", StringComparison.CurrentCultureIgnoreCase))
            {
                ChangeSurveyState(GnssSurveyState.NotRunning);
            }
            else if (state.Equals("Ending", StringComparison.CurrentCultureIgnoreCase))
            {
                ChangeSurveyState(GnssSurveyState.Ending);
            }
            else if (state.Equals("LinkDown", StringComparison.CurrentCultureIgnoreCase))
            {
                ChangeSurveyState(GnssSurveyState.LinkDown);
            }
        }

        /// <summary>
        /// Change and Send survey state
        /// </summary>
        private void ChangeSurveyState(GnssSurveyState state)
        {
            // The event fires only on a real change, so repeated Running reports publish once.
            if (SurveyState != state)
            {
                SurveyState = state;
                OnSurveyStateChanged?.Invoke(SurveyState);
            }
        }

        /// <summary>
        /// Copies the sensor's reference station into the app's type; latitude and longitude are
        /// converted from radians to degrees, heights are copied unchanged.
        /// </summary>
        private void brasatecRtkSurvey_ReferenceStationUpdated(object sender, ReferenceStationUpdateEventArgs e)
        {
            var refreshReferenceStation = new ReferenceStation();

            var coordinates = e.ReferenceStation.Coordinates;
            refreshReferenceStation.ID = e.ReferenceStation.ID;
            refreshReferenceStation.Name = e.ReferenceStation.Name;
            refreshReferenceStation.Latitude = Brimeto.Ems.Units.Radian.ToDegree(coordinates.Latitude);
            refreshReferenceStation.Longtitude = Brimeto.Ems.Units.Radian.ToDegree(coordinates.Longitude);
            refreshReferenceStation.Height = coordinates.Height;
            refreshReferenceStation.AntennaHeight = e.ReferenceStation.AntennaHeight;
            refreshReferenceStation.Code = e.ReferenceStation.AdvancedBaseData.Code;
            refreshReferenceStation.AntennaID = e.ReferenceStation.AdvancedBaseData.AntennaId;

            OnReferenceStationUpdate?.Invoke(refreshReferenceStation);
        }

        private void brasatecSatellites_SatellitesUpdate(object sender, SatelliteUpdateEventArgs e)
        {
            List<SatelliteDetails> satellitesDetails = new List<SatelliteDetails>();

            // The cast requires the container's Satellites to be a List<ISatellite> at runtime;
            // the list itself is stored as received.
            satellites = (List<ISatellite>)e.SatelliteContainer.Satellites;
            foreach (var satellite in e.SatelliteContainer.Satellites)
            {
                SatelliteDetails satelliteDetails = new SatelliteDetails();

                satelliteDetails.Number = satellite.Number;
                satelliteDetails.Type = satellite.SatelliteType.ToString();
                // Angles are converted from radians to degrees; the signal-to-noise values and the
                // used and enabled flags are copied as given.
                satelliteDetails.Elevation = Brimeto.Ems.Units.Radian.ToDegree(satellite.Elevation);
                satelliteDetails.Azimuth = Brimeto.Ems.Units.Radian.ToDegree(satellite.Azimuth);
                satelliteDetails.SNR1 = satellite.SNR1;
                satelliteDetails.SNR2 = satellite.SNR2;
                satelliteDetails.SNR2C = satellite.SNR2C;
                satelliteDetails.SNR5 = satellite.SNR5;
                satelliteDetails.Used = satellite.Used;
                satelliteDetails.Enable = satellite.Enabled;
                
                satellitesDetails.Add(satelliteDetails);
            }

            // An empty update is not forwarded, so subscribers keep the previous list; an empty
            // list is published only by the DriverLoaded reset.
            if (satellitesDetails.Count > 0)
            {
                OnSatellitesUpdate?.Invoke(satellitesDetails);
            }
        }

        /// <summary>
        /// Calls to the driver/sensor and initializes a connection.
        /// </summary>
        public Task<ReturnCode> Connect(string instrumentId, InstrumentConnectionType connectionType)
        {
            // Without a delivered driver there is no sensor to connect, so the call fails
            // immediately.
            if (!isDriverStart)
            {
                //Driver did't be initialized yet 
                return Task.FromResult(ReturnCode.ExecutionFailed);
            }

            return ConnectSensor(instrumentId, connectionType);
        }

        /// <summary>
        /// Connect to Sensor by instrument Id
        /// </summary>
        /// <param name="instrumentId">Instument SerialNumber</param>
        /// <returns></returns>
        private Task<ReturnCode> ConnectSensor(string instrumentId, InstrumentConnectionType connectionType)
        {
            // Completed with Ok by a recognised handshake reply or with Error_ConnectFail when
            // communicator.Connect returns false; if neither happens the task never completes.
            var connSensorTask = new TaskCompletionSource<ReturnCode>();
            // Filled with the communicator inside the ready callback and handed to sensor.Connect
            // when the handshake succeeds.
            IList<IConnectionParameter> parameters = new List<IConnectionParameter>();

            // The callback clears itself on first use, so a later ready signal does not attach
            // another handshake handler; each ConnectSensor call installs a fresh one.
            communicatorProvider.CommunicatorReady = (s, e) =>
            {
                this.Logger<XamarinGnssProviderAndController>().Info("providerBluetooth.CommunicatorReady");
                communicatorProvider.CommunicatorReady = null;
                var communicator = communicatorProvider.CurrentCommunicator;

                // The handshake works on substrings of the raw data and the first matching branch
                // wins. A reply containing both "CL" and "BRIMETO" is answered only with "#SVa".
                // Any of the listed tokens marks the instrument Connected.
                communicator.DragonflyConnectionHandler += (m, d) =>
                {
                    if (d.RawData.Contains("CL"))
                    {
                        communicator.SendString("#SVa");
                    }
                    else if (d.RawData.Contains("$NOBARO") || d.RawData.Contains("$NBUILD")
                                        || d.RawData.Contains("AOPSERIAL") || d.RawData.Contains("GOPUPG")
                                        || d.RawData.Contains("GEOSEPPA"))
                    {
                        // The sensor connects over the communicator once the receiver answered;
                        // Ready follows when its interfaces are bound and its capabilities read.
                        sensor.Connect(parameters);
                        // Connected is published before the interfaces are bound and capabilities
                        // read, so monitors see Connected and then Ready within the same reply.
                        ChangeInstrumentStatus(InstrumentStatus.Connected);
                        InitAfterConnected();
                        InstrumentCapabilities = GetInstrumentCapability();
                        GnssInstrumentCapabilities = GetGnssInstrumentCapability();
                        InstrumentProperties = GetInstrumentProperty();
                        ChangeInstrumentStatus(InstrumentStatus.Ready);
                        // The task completes only after Ready has been published, so an awaiting
                        // caller observes the Ready status.
                        connSensorTask.TrySetResult(ReturnCode.Ok);
                    }
                    else if (d.RawData.Contains("BRIMETO"))
                    {
                        communicator.SendString("#SVx");
                    }
                };

                // The communicator is added before Connect, so parameters already holds it when a
                // handshake reply arrives.
                parameters.Add(communicator);
                // A false return completes the task at once; a later handshake reply could no
                // longer change the result.
                if (!communicator.Connect())
                {
                    connSensorTask.TrySetResult(ReturnCode.Error_ConnectFail);
                }
            };

            // Starts opening the link; the ready callback above runs when the provider signals
            // readiness.
            communicatorProvider.IntializeCommunicator(instrumentId);

            return connSensorTask.Task;
        }

        /// <summary>
        /// Disconnect from Sensor via DisconnectMethod
        /// </summary>
        /// <param name="disconnectMode">Disconnect Mode: Normal or Forced</param>
        /// <returns>0:OK; 501:Error</returns>
        public Task<ReturnCode> Disconnect(string disconnectMode)
        {
            // Runs on the thread pool; an instrument that is not ready gets ExecutionFailed
            // without any teardown.
            return Task.Run(() =>
            {
                if (IsReady)
                {
                    DisconnectMode disconnectModeEnum = DisconnectMode.Forced;
                    // The name is parsed ignoring case, so "forced" and the "Forced" that
                    // StopDriver passes via ToString map to the same mode.
                    Enum.TryParse(disconnectMode, true, out disconnectModeEnum);

                    // DisconnectSensor finishes its work before returning a completed task, so
                    // Result does not wait here.
                    return DisconnectSensor(disconnectModeEnum).Result;
                }
                else
                {
                    return ReturnCode.ExecutionFailed;
                }
            });
        }

        /// <summary>
        /// Stops positioning, unbinds the sensor's events and drops the link to the receiver.
        /// </summary>
        private Task<ReturnCode> DisconnectSensor(DisconnectMode disconnectMode)
        {
            // Order matters: positioning stops first, then sensor events and hosters are released,
            // then the sensor and finally the communicator link disconnect; an exception at any
            // step skips the rest and returns ExecutionFailed.
            lock (lockDisconnect)
            {
                try
                {
                    StopPosition().Wait();
                    DestroyEventBeforeDisconnected();
                    ClearSurveyLogSessionHoster();
                    ClearReceiverFilesHoster();
                    sensor.Disconnect(disconnectMode);
                    communicatorProvider.CurrentCommunicator.Disconnect();
                    return Task.FromResult(ReturnCode.Ok);
                }
                catch (Exception ex)
                {
                    this.Logger<XamarinGnssProviderAndController>().Error("DisconnectSensor failed: {0}", ex.Message);
                    return Task.FromResult(ReturnCode.ExecutionFailed);
                }
            }
        }

        /// <summary>
        /// Cancels a connection that the receiver has not yet answered.
        /// </summary>
        public Task<ReturnCode> CancelConnect()
        {
            // Ok only when a communicator exists and its CancelConnect reports success; a missing
            // communicator gives ExecutionFailed.
            lock (lockCancelConnect)
            {
                var communicator = communicatorProvider.CurrentCommunicator;
                return Task.FromResult(communicator != null && communicator.CancelConnect() ? ReturnCode.Ok : ReturnCode.ExecutionFailed);
            }
        }

        /// <summary>
        /// Destroy bind events when sensor disconnected
        /// </summary>
        private void DestroyEventBeforeDisconnected()
        {
            // Failures are logged and swallowed, so DisconnectSensor goes on to clear hosters and
            // disconnect even if unbinding fails.
            try
            {
                var brasatecPower = sensor.GetInterface<IBrasatecPower>();
                if (null != brasatecPower)
                {
                    brasatecPower.CurrentPowerSourceChanged -= BrasatecPower_CurrentPowerSourceChanged;
                }

                var brasatecSatellites = sensor.GetInterface<IBrasatecSatellites>();
                if (null != brasatecSatellites)
                {
                    brasatecSatellites.SatellitesUpdate -= brasatecSatellites_SatellitesUpdate;

                    // stop satellite streaming
                    brasatecSatellites.StopSatelliteStreaming();
                }
            }
            catch (Exception ex)
            {
                this.Logger<XamarinGnssProviderAndController>().Error("DestroyEventBeforeDisconnected failed: {0}", ex.ToString());
            }
        }

        /// <summary>
        /// The null check makes repeated calls no-ops once the handler is detached.
        /// </summary>
        private void ClearSurveyLogSessionHoster()
        {
            if (surveyLogSession != null)
            {
                surveyLogSession.LogInfoUpdate -= SurveyLogSession_LogInfoUpdate;
                surveyLogSession = null;
            }
        }

        /// <summary>
        /// The null check makes repeated calls no-ops once the handler is detached.
        /// </summary>
        private void ClearReceiverFilesHoster()
        {
            if (receiverFilesHoster != null)
            {
                receiverFilesHoster.FileImportProgress -= receiverFilesHoster_FileImportProgress;
                receiverFilesHoster = null;
            }
        }
        #endregion

        #region Position methods implementation
        /// <summary>
        /// Starts data registration immediately and publishes on OnPositionUpdated event with define interval set by SetReportRate method.
        /// </summary>
        public bool Start()
        {
            // Returns true whether positioning was started now or was already running.
            if (!positionStarted)
            {
                StartPositionHandler();
            }

            return true;
        }
        /// <summary>
        /// Determines whether [is position started]
        /// Task did start.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is position started]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsPositionStarting()
        {
            // Test-and-set: the first caller gets false and sets positionStarting; every later
            // caller gets true until the flag is cleared.
            lock (lockStartingPosition)
            {
                if (positionStarting)
                {
                    return true;
                }
                else
                {
                    positionStarting = true;
                    return false;
                }
            }
        }
        #endregion //od position methods
    }
}
