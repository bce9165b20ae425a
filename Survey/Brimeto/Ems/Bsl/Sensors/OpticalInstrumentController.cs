/*
 * Drives a total station through the Brasatec SDK and also acts as its own monitor. StartDriver
 * loads the driver, and the SDK's NewDriver event creates the single sensor. Connect then opens
 * the Bluetooth communicator, connects the sensor, binds the sensor's interface events to this
 * class's events and marks the instrument Ready. Every feature call goes through Feature, which
 * hands out an interface only while the status is Connected or Ready. It then goes through Run,
 * Do, Read or List, which differ in what they give when the interface is missing and in whether
 * they catch errors. StopDriver forces a disconnect and drops the sensor and the driver.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverManagement;
using Brimeto.Brasatec.DriverManagement.Android;
using Brimeto.Brasatec.DriverProxy.TotalStation.Android.Bridge;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Communicator.RSeries;
using ReturnCode = Brimeto.Ems.Definition.ReturnCode;
using InstrumentStatus = Brimeto.Ems.Definition.InstrumentStatus;
using MeasurementType = Brimeto.Ems.Definition.MeasurementType;

namespace Brimeto.Ems.Bsl.Sensors
{
    /// <summary>
    /// The total station: its driver is loaded from the total-station driver assembly, it is
    /// connected over a Bluetooth link, and each feature goes to the sensor's interface of that
    /// kind (sensor.GetInterface&lt;IBrasatec...&gt;()). A feature the instrument lacks answers
    /// Error_NotSupportedOperation, NaN or null.
    /// </summary>
    [Export(typeof(IOpticalInstrumentController))]
    [ExportMetadata("Instrument", PositionInstrumentType.ExternalOptical)]
    [Export(typeof(IOpticalInstrumentMonitor))]
    [ExportMetadata("Monitor", PositionMonitorType.ExternalOptical)]
    [Shared]
    internal class OpticalInstrumentController : IOpticalInstrumentController, IOpticalInstrumentMonitor
    {
        /// <summary>
        /// Created once in the constructor for Bluetooth and reused by every Connect; CancelConnect
        /// reaches its current Communicator.
        /// </summary>
        private readonly ICommunicatorProvider communicatorProvider;
        /// <summary>
        /// DriverManager_NewDriver sets driver and sensor, and StopDriver clears them again. A
        /// non-null driver is how StartDriver knows it has already run, and a non-null sensor is
        /// what Connect requires.
        /// </summary>
        private DriverManager driverManager;
        private IDriver driver;
        private ISensor sensor;

        /// <summary>
        /// These events are raised directly from the SDK's event handlers below, so listeners run
        /// on the thread that raised the SDK event. Each payload is the SDK's own object.
        /// </summary>
        public event Action<InstrumentStatus> OnInstrumentStatusChanged;
        public event Action<object> OnIdleAnglesChanged;
        public event Action<object> OnNewTrackingObservations;
        public event Action<PowerStatus> OnPowerStatusChanged;
        public event Action<object> OnStreamingStateChanged;
        public event Action<object> OnTargetChanged;
        public event Action<object> OnTileChanged;
        public event Action<object> OnTileStateChanged;

        public OpticalInstrumentController()
        {
            InstrumentStatus = InstrumentStatus.NotInitialized;
            // The Android communicator container is created first, because the next line asks
            // CommunicatorContainer.Instance for the Bluetooth provider.
            CommunicatorContainerDroid.CreateInstance();
            communicatorProvider = CommunicatorContainer.Instance.CreateCommunicatorProvider(ConnectionType.Bluetooth);
        }

        /// <summary>
        /// Changed only through ChangeInstrumentStatus, so every change is announced through
        /// OnInstrumentStatusChanged.
        /// </summary>
        public InstrumentStatus InstrumentStatus { get; private set; }

        /// <summary>
        /// Null until the first successful Connect. Connect then fills only SerialNumber, and it
        /// takes that value from instrumentId instead of reading it from the instrument.
        /// </summary>
        public InstrumentProperty InstrumentProperties { get; private set; }

        /// <summary>
        /// Null until Connect. After that it lists the sensor's disconnect modes as names, which
        /// are the strings Disconnect parses back.
        /// </summary>
        public InstrumentCapability InstrumentCapabilities { get; private set; }

        /// <summary>
        /// A total station's sensor reports no power source, so this stays null.
        /// </summary>
        public PowerStatus PowerStatus { get; private set; }

        public bool IsReady
        {
            // Connected comes from the sensor's own connection event, and Ready comes at the end
            // of Connect. Both count, so features already answer once the link is up.
            get { return InstrumentStatus == InstrumentStatus.Connected || InstrumentStatus == InstrumentStatus.Ready; }
        }

        #region driver and connection

        /// <summary>
        /// The total-station driver is the SDK's default kind of driver, so it is asked for in the
        /// SDK's developer mode whatever the category, as the receiver part asks for its default one.
        /// </summary>
        public Task<ReturnCode> StartDriver(DriverCategory category)
        {
            if (driver != null)
            {
                // A second call while a driver is loaded returns AlreadyDone without touching the
                // SDK. After StopDriver the driver loads again.
                return Task.FromResult(ReturnCode.AlreadyDone);
            }
            try
            {
                // The native library folder is set before the DriverManager exists, so the SDK's
                // native loader looks in the app's native library folder.
                NativeDependencyLoader.Instance.LibDir = Android.App.Application.Context.ApplicationInfo.NativeLibraryDir;
                driverManager = new DriverManager(IsvDetails.Developer, Android.App.Application.Context);
                // A license failure that the SDK reports by event, and not by exception, also ends
                // in LoadDriverFailed.
                driverManager.LicenseException += (o, e) => ChangeInstrumentStatus(InstrumentStatus.LoadDriverFailed);
                // NewDriver is subscribed before the assembly is registered, so a driver announced
                // during registration is caught; this handler is the only place that sets driver.
                driverManager.NewDriver += DriverManager_NewDriver;
                driverManager.RegisterDriverAssembly(typeof(ProxyTotalStationDriver).Assembly);
            }
            catch (Exception ex)
            {
                this.Logger().ErrorException("Loading the total-station driver failed", ex);
                // Only an exception whose message mentions the license service changes the status.
                // Any other failure is logged and leaves the status as it was.
                if (ex.Message.IndexOf("license service") != -1)
                {
                    ChangeInstrumentStatus(InstrumentStatus.LoadDriverFailed);
                }
            }
            // Gives Ok only if NewDriver has set driver by this point. A failure, or a driver not
            // yet announced, gives ExecutionFailed.
            return Task.FromResult(driver != null ? ReturnCode.Ok : ReturnCode.ExecutionFailed);
        }

        private void DriverManager_NewDriver(object sender, NewDriverEventArgs args)
        {
            // Each new driver replaces the field and gets one sensor. The connection event is
            // subscribed here, so the sensor's link state reaches InstrumentStatus even while
            // Connect is still running.
            driver = args.Driver;
            sensor = driver.CreateSensor();
            sensor.ConnectionStateChanged += Sensor_ConnectionStateChanged;
            ChangeInstrumentStatus(InstrumentStatus.DriverLoaded);
        }

        public void StopDriver()
        {
            if (driver == null)
            {
                return;
            }
            // A forced disconnect comes first and blocks until it is done, so the events are
            // unbound before the sensor is removed. When the instrument is not connected,
            // Disconnect returns at once and this step does nothing.
            Disconnect(DisconnectMode.Forced.ToString()).Wait();
            // Unsubscribed before RemoveSensor, so a removed sensor can no longer change
            // InstrumentStatus.
            sensor.ConnectionStateChanged -= Sensor_ConnectionStateChanged;
            driver.RemoveSensor(sensor);
            sensor = null;
            driver = null;
            ChangeInstrumentStatus(InstrumentStatus.NotInitialized);
        }

        /// <summary>
        /// The sensor connects over the link to the instrument that instrumentId names; Ready
        /// follows once the monitor's events are bound to the sensor's interfaces.
        /// </summary>
        public Task<ReturnCode> Connect(string instrumentId, InstrumentConnectionType connectionType)
        {
            // Without a sensor, because StartDriver has not run or has failed, there is nothing to
            // connect.
            if (sensor == null)
            {
                return Task.FromResult(ReturnCode.ExecutionFailed);
            }
            return Task.Run(() =>
            {
                try
                {
                    // The communicator is prepared for the named instrument and then handed to the
                    // sensor as its only connection parameter.
                    communicatorProvider.IntializeCommunicator(instrumentId);
                    sensor.Connect(new List<IConnectionParameter> { communicatorProvider.Communicator });
                    // Events are bound only after sensor.Connect returns. The capability and
                    // property objects are built anew on every connect, so nothing from an earlier
                    // instrument is kept.
                    BindSensorEvents(true);
                    InstrumentCapabilities = new InstrumentCapability();
                    InstrumentCapabilities.supportedDisconnectModes.AddRange(sensor.ListSupportedDisconnectModes().Select(m => m.ToString()));
                    InstrumentProperties = new InstrumentProperty { SerialNumber = instrumentId };
                    // Ready is set last. If any step above throws, the status keeps whatever the
                    // connection event set, and the caller gets Error_ConnectFail.
                    ChangeInstrumentStatus(InstrumentStatus.Ready);
                    return ReturnCode.Ok;
                }
                catch (Exception ex)
                {
                    this.Logger().ErrorException("Connecting the total station failed", ex);
                    return ReturnCode.Error_ConnectFail;
                }
            });
        }

        public Task<ReturnCode> Disconnect(string disconnectMode)
        {
            // Runs only while the status is Connected or Ready; otherwise nothing is sent and
            // ExecutionFailed comes back at once.
            if (!IsReady)
            {
                return Task.FromResult(ReturnCode.ExecutionFailed);
            }
            return Task.Run(() =>
            {
                DisconnectMode mode;
                // The mode name is matched without regard to case; for example, "forced" gives
                // DisconnectMode.Forced. An unknown name leaves mode at the enum's zero value, and
                // that value is still sent.
                Enum.TryParse(disconnectMode, true, out mode);
                // Events are unbound before the link is closed. The status becomes Disconnected
                // only through the sensor's connection event, not in this method.
                BindSensorEvents(false);
                sensor.Disconnect(mode);
                return ReturnCode.Ok;
            });
        }

        public Task<ReturnCode> CancelConnect()
        {
            // Works only when the provider's Communicator is an ICommunicator. Otherwise, or when
            // the communicator refuses, the result is ExecutionFailed.
            var communicator = communicatorProvider.Communicator as ICommunicator;
            return Task.FromResult(communicator != null && communicator.CancelConnect() ? ReturnCode.Ok : ReturnCode.ExecutionFailed);
        }

        public IEnumerable<Subscription> GetSubscriptions()
        {
            // Always an empty sequence, never null.
            return Enumerable.Empty<Subscription>();
        }

        private void Sensor_ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            // Any other connection state the SDK reports leaves InstrumentStatus unchanged.
            if (e.ConnectionState == ConnectionState.Connected)
            {
                ChangeInstrumentStatus(InstrumentStatus.Connected);
            }
            else if (e.ConnectionState == ConnectionState.Disconnected)
            {
                ChangeInstrumentStatus(InstrumentStatus.Disconnected);
            }
        }

        private void ChangeInstrumentStatus(InstrumentStatus status)
        {
            // Repeating the current status raises nothing, so listeners see each change once;
            // Connected followed by Connected raises one event.
            if (InstrumentStatus != status)
            {
                this.Logger().Info("InstrumentStatus changed to: " + status);
                InstrumentStatus = status;
                OnInstrumentStatusChanged?.Invoke(status);
            }
        }

        /// <summary>
        /// Binds (or unbinds) the monitor's events to the interfaces that the instrument has.
        /// </summary>
        private void BindSensorEvents(bool bind)
        {
            // Each handler is removed first and only then added again, so binding twice never
            // doubles a subscription, and bind=false just leaves them removed. Interfaces the
            // instrument lacks come back null and are skipped.
            var tilt = sensor.GetInterface<IBrasatecTilt>();
            if (tilt != null)
            {
                tilt.TiltChanged -= Tilt_TiltChanged;
                tilt.TiltStateChanged -= Tilt_TiltStateChanged;
                // Tilt and idle angles share one streaming handler, so OnStreamingStateChanged
                // fires for either stream and says nothing about which one it was.
                tilt.StreamingStateChanged -= StreamingStateChanged;
                if (bind)
                {
                    tilt.TiltChanged += Tilt_TiltChanged;
                    tilt.TiltStateChanged += Tilt_TiltStateChanged;
                    tilt.StreamingStateChanged += StreamingStateChanged;
                }
            }
            var targets = sensor.GetInterface<IBrasatecTargets>();
            if (targets != null)
            {
                targets.TargetChanged -= Targets_TargetChanged;
                if (bind)
                {
                    targets.TargetChanged += Targets_TargetChanged;
                }
            }
            var idleAngles = sensor.GetInterface<IBrasatecIdleAngles>();
            if (idleAngles != null)
            {
                idleAngles.IdleAnglesChanged -= IdleAngles_IdleAnglesChanged;
                idleAngles.StreamingStateChanged -= StreamingStateChanged;
                if (bind)
                {
                    idleAngles.IdleAnglesChanged += IdleAngles_IdleAnglesChanged;
                    idleAngles.StreamingStateChanged += StreamingStateChanged;
                }
            }
            var tracking = sensor.GetInterface<IBrasatecTracking>();
            if (tracking != null)
            {
                tracking.NewTrackingObservations -= Tracking_NewTrackingObservations;
                if (bind)
                {
                    tracking.NewTrackingObservations += Tracking_NewTrackingObservations;
                }
            }
        }

        private void Tilt_TiltChanged(object sender, TiltChangedEventArgs e)
        {
            // The tilt value goes out through OnTileChanged, and the tilt state goes out through
            // OnTileStateChanged below.
            OnTileChanged?.Invoke(e.Tilt);
        }

        private void Tilt_TiltStateChanged(object sender, TiltStateChangedEventArgs e)
        {
            OnTileStateChanged?.Invoke(e.TiltState);
        }

        private void StreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            OnStreamingStateChanged?.Invoke(e.StreamingState);
        }

        private void Targets_TargetChanged(object sender, TargetChangedEventArgs e)
        {
            OnTargetChanged?.Invoke(e.Target);
        }

        private void IdleAngles_IdleAnglesChanged(object sender, IdleAnglesEventArgs e)
        {
            OnIdleAnglesChanged?.Invoke(e.Angles);
        }

        private void Tracking_NewTrackingObservations(object sender, TrackingObservationsEventArgs e)
        {
            // Tracking passes on the whole event args and not one member of them, unlike the other
            // handlers.
            OnNewTrackingObservations?.Invoke(e);
        }

        #endregion

        #region the sensor's interfaces

        /// <summary>
        /// The sensor's interface of kind T, or null when the instrument is not ready or lacks it.
        /// </summary>
        private T Feature<T>() where T : class, IBrasatecInterface
        {
            // Because of this IsReady check, every feature method answers as if the interface were
            // missing while the instrument is disconnected, even though the sensor exists.
            return IsReady ? sensor.GetInterface<T>() : null;
        }

        /// <summary>
        /// A missing interface gives Error_NotSupportedOperation. Any exception from the command,
        /// including a failed cast of an object argument inside it, is logged under the interface's
        /// name and becomes Error_OperationFailed, so callers never see the exception.
        /// </summary>
        private ReturnCode Run<T>(Action<T> command) where T : class, IBrasatecInterface
        {
            try
            {
                T feature = Feature<T>();
                if (feature == null)
                {
                    return ReturnCode.Error_NotSupportedOperation;
                }
                command(feature);
                return ReturnCode.Ok;
            }
            catch (Exception ex)
            {
                this.Logger().ErrorException(typeof(T).Name + " failed", ex);
                return ReturnCode.Error_OperationFailed;
            }
        }

        private Task<ReturnCode> RunAsync<T>(Action<T> command) where T : class, IBrasatecInterface
        {
            // Gives the same result codes as Run, worked out on a thread-pool thread.
            return Task.Run(() => Run(command));
        }

        /// <summary>
        /// Errors of the instrument reach the caller.
        /// </summary>
        private void Do<T>(Action<T> command) where T : class, IBrasatecInterface
        {
            // Does nothing when the interface is missing or the instrument is not ready, and
            // returns no value to tell that apart from success.
            T feature = Feature<T>();
            if (feature != null)
            {
                command(feature);
            }
        }

        private TResult Read<T, TResult>(Func<T, TResult> query, TResult none) where T : class, IBrasatecInterface
        {
            T feature = Feature<T>();
            // Gives the caller's fallback (null, NaN, false or Int32.MinValue) when the interface
            // is missing; exceptions from the query propagate to the caller.
            return feature == null ? none : query(feature);
        }

        private IEnumerable<object> List<T>(Func<T, System.Collections.IEnumerable> query) where T : class, IBrasatecInterface
        {
            // ToList runs the enumeration now, while the interface is in hand, and turns each item
            // into an object. A missing interface gives null, not an empty list.
            return Read<T, IEnumerable<object>>(feature => query(feature).Cast<object>().ToList(), null);
        }

        #endregion

        #region corrections, pressure and temperature

        public void GetPpmCorrectionParameter(out double carrierWaveLength, out double refractiveIndex)
        {
            // Both out values come from the same interface object, and each is NaN when the
            // interface is missing or the instrument is not ready.
            var ppm = Feature<IBrasatecPpmCorrectionParameter>();
            carrierWaveLength = ppm != null ? ppm.CarrierWaveLength : double.NaN;
            refractiveIndex = ppm != null ? ppm.RefractiveIndex : double.NaN;
        }

        public Task<double> GetPressureAsync()
        {
            return Task.Run(() => GetPressure());
        }

        public double GetPressure()
        {
            // NaN stands for no pressure reading.
            return Read<IBrasatecPressure, double>(p => p.GetPressure(), double.NaN);
        }

        /// <summary>
        /// The total-station driver hands out no thermometer.
        /// </summary>
        public Task<double> GetTemperatureAsync()
        {
            return Task.FromResult(GetTemperature());
        }

        public double GetTemperature()
        {
            return double.NaN;
        }

        public Task<object> GetInstrumentErrorAsync()
        {
            return Task.FromResult(GetInstrumentError());
        }

        /// <summary>
        /// The driver's correction values are asked for by the type of error; no caller names one.
        /// </summary>
        public object GetInstrumentError()
        {
            return null;
        }

        #endregion

        #region calibration and joystick

        // The driver's calibration and joystick interfaces have no members (IBrasatecCalibration,
        // IBrasatecJoystick), so nothing of these can be done.

        public Task<ReturnCode> RunCalibration(object calibrationType, IEnumerable<object> parameterTypeList = null)
        {
            return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
        }

        public IEnumerable<object> ListSupportedCalibrationType()
        {
            return null;
        }

        public IEnumerable<object> ListCalibrationSteps(object calibrationType)
        {
            return null;
        }

        public IEnumerable<object> ListCalibrationSupportedParameterTypes(object calibrationType)
        {
            return null;
        }

        public Task<ReturnCode> StartJoystickAsync(object turn)
        {
            return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
        }

        public Task<ReturnCode> StopJoystickAsync()
        {
            return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
        }

        /// <summary>
        /// The synchronous joystick and turn members do nothing and report nothing, unlike their
        /// async forms, which report Error_NotSupportedOperation.
        /// </summary>
        public void StartJoystick(object turn)
        {
        }

        public void StopJoystick()
        {
        }

        public void CreateTurn(object turnType)
        {
        }

        public IEnumerable<object> ListSupportedTurnTypes()
        {
            return null;
        }

        public object TurningState
        {
            get { return null; }
        }

        #endregion

        #region idle angles, tilt and compensator

        public Task<ReturnCode> StartStreamingIdleAngleAsync()
        {
            // These calls only start or stop the stream. The angles themselves arrive through
            // OnIdleAnglesChanged and OnStreamingStateChanged, which are bound in Connect.
            return RunAsync<IBrasatecIdleAngles>(i => i.StartStreamingIdleAngles());
        }

        public Task<ReturnCode> StopStreamingIdleAngleAsync()
        {
            return RunAsync<IBrasatecIdleAngles>(i => i.StopStreamingIdleAngles());
        }

        /// <summary>
        /// Same as the async pair, but it runs on the caller's thread.
        /// </summary>
        public ReturnCode StartStreamingIdleAngle()
        {
            return Run<IBrasatecIdleAngles>(i => i.StartStreamingIdleAngles());
        }

        public ReturnCode StopStreamingIdleAngle()
        {
            return Run<IBrasatecIdleAngles>(i => i.StopStreamingIdleAngles());
        }

        public Task<object> GetIdleAngleAsync()
        {
            // Completes with null when idle angles cannot be read.
            return Task.Run(() => Read<IBrasatecIdleAngles, object>(i => i.GetIdleAngles(), null));
        }

        public Task<ReturnCode> StartStreamingTiltAsync()
        {
            // Tilt values then arrive through OnTileChanged and OnTileStateChanged.
            return RunAsync<IBrasatecTilt>(t => t.StartStreamingTiltValues());
        }

        public Task<ReturnCode> StopStreamingTiltAsync()
        {
            return RunAsync<IBrasatecTilt>(t => t.StopStreamingTiltValues());
        }

        public ReturnCode StartStreamingTilt()
        {
            return Run<IBrasatecTilt>(t => t.StartStreamingTiltValues());
        }

        public ReturnCode StopStreamingTilt()
        {
            return Run<IBrasatecTilt>(t => t.StopStreamingTiltValues());
        }

        public Task<object> GetTiltAsync()
        {
            return Task.Run(() => StartGetTilt());
        }

        public object StartGetTilt()
        {
            // Reads the current tilt once and gives null when it is unavailable.
            return Read<IBrasatecTilt, object>(t => t.GetTilt(), null);
        }

        public Task<ReturnCode> EnableCompensatorAsync()
        {
            return RunAsync<IBrasatecTiltCompensator>(c => c.EnableCompensator());
        }

        /// <summary>
        /// The async form reports errors as result codes, while this form lets them throw and stays
        /// silent when the compensator interface is missing.
        /// </summary>
        public void EnableCompensator()
        {
            Do<IBrasatecTiltCompensator>(c => c.EnableCompensator());
        }

        public Task<ReturnCode> DisableCompensatorAsync()
        {
            return RunAsync<IBrasatecTiltCompensator>(c => c.DisableCompensator());
        }

        public void DisableCompensator()
        {
            Do<IBrasatecTiltCompensator>(c => c.DisableCompensator());
        }

        public bool IsCompensatorEnabled
        {
            // False both when the compensator is off and when its state is unknown because the
            // interface is missing or the instrument is not ready.
            get { return Read<IBrasatecTiltCompensator, bool>(c => c.IsCompensatorEnabled, false); }
        }

        #endregion

        #region track light, reticle and focus

        public Task<object> GetTrackLightStateAsync()
        {
            return Task.Run(() => GetTrackLightState());
        }

        public object GetTrackLightState()
        {
            return Read<IBrasatecTrackLight, object>(t => t.GetTrackLightState(), null);
        }

        public Task<ReturnCode> SetTrackLightStateAsync(object state)
        {
            // state is cast to TrackLightState inside the command, so any other type becomes
            // Error_OperationFailed here and an exception in the synchronous form.
            return RunAsync<IBrasatecTrackLight>(t => t.SetTrackLightState((TrackLightState)state));
        }

        public void setTrackLightState(object state)
        {
            Do<IBrasatecTrackLight>(t => t.SetTrackLightState((TrackLightState)state));
        }

        public Task<int> GetGetReticleBrightnessAsync()
        {
            return Task.Run(() => GetReticleBrightness());
        }

        public int GetReticleBrightness()
        {
            // Int32.MinValue, not 0, marks that no brightness could be read.
            return Read<IBrasatecReticle, int>(r => r.GetReticleBrightness(), Int32.MinValue);
        }

        public Task<ReturnCode> SetReticleBrightnessAsync(int level)
        {
            return RunAsync<IBrasatecReticle>(r => r.SetReticleBrightness(level));
        }

        public void SetReticleBrightness(int level)
        {
            Do<IBrasatecReticle>(r => r.SetReticleBrightness(level));
        }

        public Task<ReturnCode> SetSetFocusDistanceAsync(double slopeDistance)
        {
            // Focus uses IBrasatecServoFocus, an interface separate from IBrasatecServo, so
            // focusing can be unsupported while turning works.
            return RunAsync<IBrasatecServoFocus>(f => f.SetFocusDistance(slopeDistance));
        }

        public void SetFocusDistance(double slopeDistance)
        {
            Do<IBrasatecServoFocus>(f => f.SetFocusDistance(slopeDistance));
        }

        #endregion

        #region turning and faces

        public Task<ReturnCode> TurnToBySettingsAsync(object turnToSettings)
        {
            // The object is cast to TurnToSettings here and to ITurnToParameter in the next
            // method; each cast picks a different TurnTo overload of the servo.
            return RunAsync<IBrasatecServo>(s => s.TurnTo((TurnToSettings)turnToSettings));
        }

        public Task<ReturnCode> TurnToByParameterAsync(object parameter)
        {
            return RunAsync<IBrasatecServo>(s => s.TurnTo((ITurnToParameter)parameter));
        }

        public Task<ReturnCode> CancelTurnToAsync()
        {
            return RunAsync<IBrasatecServo>(s => s.CancelTurnTo());
        }

        public void TurnToBySettings(object turnToSettings)
        {
            Do<IBrasatecServo>(s => s.TurnTo((TurnToSettings)turnToSettings));
        }

        public void TurnToByParameter(object parameter)
        {
            Do<IBrasatecServo>(s => s.TurnTo((ITurnToParameter)parameter));
        }

        public void CancelTurnTo()
        {
            Do<IBrasatecServo>(s => s.CancelTurnTo());
        }

        public void CreateTurnToParameter(object turnToParameterType)
        {
            // The object the servo creates is discarded, here and in CreateTurnToFeature; only the
            // call reaches the instrument.
            Do<IBrasatecServo>(s => s.CreateTurnToParameter((TurnToParameterType)turnToParameterType));
        }

        public void CreateTurnToFeature(object turnToFeatureType)
        {
            Do<IBrasatecServo>(s => s.CreateTurnToFeature((TurnToFeatureType)turnToFeatureType));
        }

        public IEnumerable<object> ListSupportedTurnToParameterTypes()
        {
            return List<IBrasatecServo>(s => s.ListSupportedTurnToParameterTypes());
        }

        public IEnumerable<object> ListSupportedTurnToFeatureTypes(object turnToParameterType)
        {
            return List<IBrasatecServo>(s => s.ListSupportedTurnToFeatureTypes((TurnToParameterType)turnToParameterType));
        }

        public object TurnToState
        {
            get { return Read<IBrasatecServo, object>(s => s.TurnToState, null); }
        }

        public Task<ReturnCode> GetFaceAsync()
        {
            // Reports only whether the face query ran, not which face the instrument is on;
            // GetFace likewise returns nothing.
            return RunAsync<IBrasatecFace>(f => f.GetFace());
        }

        public Task<ReturnCode> ChangeFaceAsync()
        {
            return RunAsync<IBrasatecFace>(f => f.ChangeFace());
        }

        public void GetFace()
        {
            Do<IBrasatecFace>(f => f.GetFace());
        }

        public void ChangeFace(object parameter)
        {
            // parameter is not used; ChangeFace simply switches the face.
            Do<IBrasatecFace>(f => f.ChangeFace());
        }

        public IEnumerable<object> ListSupportedInstrumentFaces()
        {
            return List<IBrasatecFace>(f => f.ListSupportedInstrumentFaces());
        }

        #endregion

        #region targets and target aiming

        public Task<object> GetTargetAsync()
        {
            return Task.Run(() => GetTarget());
        }

        public Task<ReturnCode> SetTargetAsync(object target)
        {
            // target is cast to ITarget inside the command, so a wrong type becomes
            // Error_OperationFailed here and an exception in SetTarget.
            return RunAsync<IBrasatecTargets>(t => t.SetTarget((ITarget)target));
        }

        public object GetTarget()
        {
            return Read<IBrasatecTargets, object>(t => t.GetTarget(), null);
        }

        public void SetTarget(object target)
        {
            Do<IBrasatecTargets>(t => t.SetTarget((ITarget)target));
        }

        public object CreateTarget(object targetType)
        {
            // targetType must be a TargetType. Null comes back when the targets interface is
            // missing.
            return Read<IBrasatecTargets, object>(t => t.CreateTarget((TargetType)targetType), null);
        }

        public IEnumerable<object> ListSupportedTargetTypes()
        {
            return List<IBrasatecTargets>(t => t.ListSupportedTargetTypes());
        }

        public Task<object> GetTargetAimingParameterAsync(object parameter)
        {
            return Task.Run(() => GetTargetAimingParameter(parameter));
        }

        public Task<ReturnCode> SetTargetAimingParameterAsync(object parameter)
        {
            // Target aiming goes through the SDK's IBrasatecTargetAimingBeta interface. Setting
            // takes a whole parameter object, while reading takes only a parameter type.
            return RunAsync<IBrasatecTargetAimingBeta>(a => a.SetTargetAimingParameter((ITargetAimingParameter)parameter));
        }

        public object GetTargetAimingParameter(object parameter)
        {
            // Here parameter is a TargetAimingParameterType, not a parameter object as in
            // SetTargetAimingParameter.
            return Read<IBrasatecTargetAimingBeta, object>(a => a.GetTargetAimingParameter((TargetAimingParameterType)parameter), null);
        }

        public void SetTargetAimingParameter(object parameter)
        {
            Do<IBrasatecTargetAimingBeta>(a => a.SetTargetAimingParameter((ITargetAimingParameter)parameter));
        }

        public object CreateTargetAimingParameter(object parameterType)
        {
            return Read<IBrasatecTargetAimingBeta, object>(a => a.CreateParameter((TargetAimingParameterType)parameterType), null);
        }

        public IEnumerable<object> ListTargeAimingSupportedParameterTypes()
        {
            return List<IBrasatecTargetAimingBeta>(a => a.ListSupportedParameterTypes());
        }

        #endregion

        #region search

        public Task<ReturnCode> SearchMultiTargetAsync(object parameter)
        {
            // The multi-target search takes a sequence of ISearchParameter, while SearchAsync
            // below takes a single ISearchParameter.
            return RunAsync<IBrasatecMultiTargetSearch>(s => s.Search((IEnumerable<ISearchParameter>)parameter));
        }

        public Task<ReturnCode> CancelSearchMultiTargetAsync()
        {
            return RunAsync<IBrasatecMultiTargetSearch>(s => s.CancelSearch());
        }

        public void SearchMultiTarget(object parameter)
        {
            Do<IBrasatecMultiTargetSearch>(s => s.Search((IEnumerable<ISearchParameter>)parameter));
        }

        public void CancelSearchMultiTarget()
        {
            Do<IBrasatecMultiTargetSearch>(s => s.CancelSearch());
        }

        public object CreateMultiTargetParameter(object parameterType)
        {
            return Read<IBrasatecMultiTargetSearch, object>(s => s.CreateParameter((SearchParameterType)parameterType), null);
        }

        public IEnumerable<object> ListMultiTargetSupportedParameterTypes()
        {
            return List<IBrasatecMultiTargetSearch>(s => s.ListSupportedParameterTypes());
        }

        public object SearchStateMultiTarget
        {
            // Null when the multi-target search interface is missing or the instrument is not
            // ready.
            get { return Read<IBrasatecMultiTargetSearch, object>(s => s.SearchState, null); }
        }

        public Task<ReturnCode> SearchAsync(object parameter)
        {
            return RunAsync<IBrasatecSearch>(s => s.Search((ISearchParameter)parameter));
        }

        public Task<ReturnCode> CancelSearchAsync()
        {
            return RunAsync<IBrasatecSearch>(s => s.CancelSearch());
        }

        public void Search(object parameter)
        {
            Do<IBrasatecSearch>(s => s.Search((ISearchParameter)parameter));
        }

        public void CancelSearch()
        {
            Do<IBrasatecSearch>(s => s.CancelSearch());
        }

        public object CreateSearchParameter(object parameterType)
        {
            return Read<IBrasatecSearch, object>(s => s.CreateParameter((SearchParameterType)parameterType), null);
        }

        public IEnumerable<object> ListSearchSupportedParameterTypes()
        {
            return List<IBrasatecSearch>(s => s.ListSupportedParameterTypes());
        }

        public object SearchState
        {
            get { return Read<IBrasatecSearch, object>(s => s.SearchState, null); }
        }

        #endregion

        #region measuring and tracking

        /// <summary>
        /// An error of the measurement (such as InvalidMeasurementException) faults the task.
        /// </summary>
        public Task<IOpticalPositionReading> MeasureAsync(OpticalMeasureParam measureParam)
        {
            // When the interface is missing or the instrument is not ready, the task completes
            // with null instead of faulting.
            return Task.Run(() => Measure(measureParam));
        }

        public Task<ReturnCode> CancelMeasureAsync()
        {
            return RunAsync<IBrasatecMeasurement>(m => m.CancelMeasure());
        }

        /// <summary>
        /// Angles alone are a planar measurement; with a distance, or to store a point, a
        /// three-dimensional one.
        /// </summary>
        public IOpticalPositionReading Measure(OpticalMeasureParam measureParam)
        {
            // Only MeasurementType.Angles maps to Planar, and every other value maps to
            // ThreeDimensional. Of measureParam, only the measurement type reaches the SDK.
            // ToReading then turns the observations that come back into a reading.
            return Read<IBrasatecMeasurement, IOpticalPositionReading>(m => ToReading(m.Measure(new MeasurementSettings(
                measureParam.MeasurementType == MeasurementType.Angles ? Brasatec.Interfaces.TotalStation.Observations.MeasurementType.Planar
                    : Brasatec.Interfaces.TotalStation.Observations.MeasurementType.ThreeDimensional))), null);
        }

        private static IOpticalPositionReading ToReading(IObservationContainer observations)
        {
            // The reading is stamped with the device clock when the conversion runs, after the
            // measurement has returned; the second argument tells whether angles are present.
            var reading = new OpticalPositionReading(DateTimeOffset.Now, observations.HasObservation<IAngleObservation>());
            // Each kind of observation is copied only when present, and absent kinds leave the
            // reading as its constructor set it; a planar measurement, for example, gets no
            // SlopeDistance here.
            if (observations.HasObservation<IAngleObservation>())
            {
                SphericalAngles angles = observations.GetObservation<IAngleObservation>().Angles;
                reading.HorizontalAngle = angles.HorizontalAngle;
                reading.VerticalAngle = angles.VerticalAngle;
            }
            if (observations.HasObservation<IDistanceObservation>())
            {
                reading.SlopeDistance = observations.GetObservation<IDistanceObservation>().SlopeDistance;
            }
            if (observations.HasObservation<IAnglePrecisionObservation>())
            {
                var precision = observations.GetObservation<IAnglePrecisionObservation>();
                reading.HorizontalAnglePrecision = precision.HorizontalAnglePrecision;
                reading.VerticalAnglePrecision = precision.VerticalAnglePrecision;
            }
            if (observations.HasObservation<IAngleAccuracyObservation>())
            {
                var accuracy = observations.GetObservation<IAngleAccuracyObservation>();
                reading.HorizontalAngleAccuracy = accuracy.HorizontalAngleAccuracy;
                reading.VerticalAngleAccuracy = accuracy.VerticalAngleAccuracy;
            }
            if (observations.HasObservation<IDistancePrecisionObservation>())
            {
                reading.SlopeDistancePrecision = observations.GetObservation<IDistancePrecisionObservation>().SlopeDistancePrecision;
            }
            if (observations.HasObservation<IDistanceAccuracyObservation>())
            {
                reading.SlopeDistanceAccuracy = observations.GetObservation<IDistanceAccuracyObservation>().SlopeDistanceAccuracy;
            }
            if (observations.HasObservation<IDirectionalPrecisionObservation>())
            {
                reading.DirectionalPrecision = observations.GetObservation<IDirectionalPrecisionObservation>().DirectionalPrecision;
            }
            if (observations.HasObservation<ITiltObservation>())
            {
                // Trunnion and sighting come from the same tilt observation, which is fetched once
                // for each value.
                reading.Trunnion = observations.GetObservation<ITiltObservation>().Trunnion;
                reading.Sighting = observations.GetObservation<ITiltObservation>().Sighting;
            }
            return reading;
        }

        public void CancelMeasure()
        {
            Do<IBrasatecMeasurement>(m => m.CancelMeasure());
        }

        public void CreateMeasurementParameter(object measurementParameterType)
        {
            // The created parameter is discarded, and measurementParameterType must be a
            // MeasurementParameterType.
            Do<IBrasatecMeasurement>(m => m.CreateMeasurementParameter((MeasurementParameterType)measurementParameterType));
        }

        public IEnumerable<object> ListSupportedMeasurementTypes()
        {
            return List<IBrasatecMeasurement>(m => m.ListSupportedMeasurementTypes());
        }

        public IEnumerable<object> ListSupportedMeasurementParameterTypes(object measurementType)
        {
            // The cast targets the SDK's MeasurementType, so a value of this app's
            // Definition.MeasurementType cannot be passed here.
            return List<IBrasatecMeasurement>(m => m.ListSupportedMeasurementParameterTypes((Brasatec.Interfaces.TotalStation.Observations.MeasurementType)measurementType));
        }

        public object MeasurementState
        {
            get { return Read<IBrasatecMeasurement, object>(m => m.MeasurementState, null); }
        }

        public Task<ReturnCode> StartTrackingAsync(object mode = null)
        {
            // The mode is handled by the static helper inside Run, so a mode object of the wrong
            // type becomes Error_OperationFailed.
            return Task.Run(() => Run<IBrasatecTracking>(t => StartTracking(t, mode)));
        }

        public Task<ReturnCode> StopTrackingAsync()
        {
            return RunAsync<IBrasatecTracking>(t => t.StopTracking());
        }

        public void StartTracking(object mode = null)
        {
            Do<IBrasatecTracking>(t => StartTracking(t, mode));
        }

        private static void StartTracking(IBrasatecTracking tracking, object mode)
        {
            // A null mode starts tracking without any mode; any other value must be a
            // TrackingMode.
            if (mode == null)
            {
                tracking.StartTracking();
            }
            else
            {
                tracking.StartTracking((TrackingMode)mode);
            }
        }

        public void StopTracking()
        {
            Do<IBrasatecTracking>(t => t.StopTracking());
        }

        public IEnumerable<object> ListSupportedTrackingModes()
        {
            return List<IBrasatecTracking>(t => t.ListSupportedTrackingModes());
        }

        public object TrackingState
        {
            get { return Read<IBrasatecTracking, object>(t => t.TrackingState, null); }
        }

        #endregion

        #region horizontal angle

        /// <summary>
        /// The driver sets no horizontal reading, only its offset.
        /// </summary>
        public Task<ReturnCode> SetHorizontalAngleAsync(double angle)
        {
            return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
        }

        /// <summary>
        /// Does nothing, just as the async form reports the operation as not supported.
        /// </summary>
        public void SetHorizontalAngle(double angle)
        {
        }

        public Task<double> GetHorizontalAngleOffsetAsync()
        {
            return Task.Run(() => GetHorizontalAngleOffset());
        }

        public Task<ReturnCode> SetHorizontalAngleOffsetAsync(double angleOffset)
        {
            return RunAsync<IBrasatecHorizontalAngleAdjustment>(h => h.SetHorizontalAngleOffset(angleOffset));
        }

        public double GetHorizontalAngleOffset()
        {
            // NaN when the offset cannot be read.
            return Read<IBrasatecHorizontalAngleAdjustment, double>(h => h.GetHorizontalAngleOffset(), double.NaN);
        }

        public void SetHorizontalAngleOffset(double angleOffset)
        {
            Do<IBrasatecHorizontalAngleAdjustment>(h => h.SetHorizontalAngleOffset(angleOffset));
        }

        #endregion
    }
}
