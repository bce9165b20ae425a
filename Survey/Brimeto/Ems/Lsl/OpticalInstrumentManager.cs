/*
 * Exposes one external optical instrument through IOpticalInstrumentManager by forwarding nearly
 * every call to a controller and relaying the events of a monitor. Both collaborators are fetched
 * once, in the constructor, from injected factories asked for the ExternalOptical type, and the
 * monitor's eight events are re-raised unchanged through this class's own events. Most methods
 * follow one pattern: with no controller held they return a fixed fallback (an error ReturnCode,
 * NaN, Int32.MinValue or null), otherwise they pass the controller's result straight back. The
 * driver and connection calls also gate on the controller's InstrumentStatus, and releasing the
 * manager unbinds the events and blocks on a disconnect before dropping both references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Composition;
using Brimeto.Ems.Bsi;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

namespace Brimeto.Ems.Lsl
{
    /// <summary>
    /// Shared makes the composition container hand out a single instance, so every importer of
    /// IOpticalInstrumentManager works with the same controller and monitor and subscribes to the
    /// same events.
    /// </summary>
    [Shared]
    [Export(typeof(IOpticalInstrumentManager))]
    [Code(Developers.Dravovik)]
    class OpticalInstrumentManager : Lsi.ManagerBase, IOpticalInstrumentManager
    {
        /// <summary>
        /// Target of almost every forwarded call. It is assigned in CreateExternalOptical and reset
        /// to null by Clear, after which the null-checked members return their fallback values
        /// instead of reaching the instrument.
        /// </summary>
        private IOpticalInstrumentController instrumentController = null;

        /// <summary>
        /// Source of the eight relayed events. It is kept so that UnBindMonitorEvents can detach
        /// the same handlers later, and Clear sets it to null once they are removed.
        /// </summary>
        private IOpticalInstrumentMonitor instrumentMonitor = null;

        /// <summary>
        /// Used by CreateExternalOptical during construction to obtain the controller for the
        /// ExternalOptical type.
        /// </summary>
        private IOpticalInstrumentControllerFactory instrumentControllerFactory = null;

        /// <summary>
        /// Used by CreateExternalOptical during construction to obtain the monitor whose events
        /// this class relays.
        /// </summary>
        private IOpticalInstrumentMonitorFactory instrumentMonitorFactory = null;

        /// <summary>
        /// Raised by InstrumentMonitor_OnPowerStatusChanged with the same PowerStatus value the
        /// monitor sent. Handlers run synchronously on whatever thread the monitor raises its event
        /// on.
        /// </summary>
        public event Action<PowerStatus> OnPowerStatusChanged;

        /// <summary>
        /// Like the other object-typed events below, the payload is passed through untouched, so
        /// subscribers must cast it to the type the monitor actually sends.
        /// </summary>
        public event Action<object> OnTargetChanged;

        /// <summary>
        /// Relayed from the monitor's status event; the InstrumentStatus property reads the
        /// controller instead, so the two are separate sources of status.
        /// </summary>
        public event Action<InstrumentStatus> OnInstrumentStatusChanged;

        public event Action<object> OnIdleAnglesChanged;

        public event Action<object> OnStreamingStateChanged;

        public event Action<object> OnTileChanged;

        public event Action<object> OnTileStateChanged;

        public event Action<object> OnNewTrackingObservations;

        #region construction/resource release

        /// <summary>
        /// The composition container calls this constructor with both factories. A null factory
        /// fails its Requires check before any field is set, and construction finishes by fetching
        /// the controller and monitor, so the manager is wired up as soon as it exists.
        /// </summary>
        [ImportingConstructor]
        public OpticalInstrumentManager(IOpticalInstrumentControllerFactory instrumentControllerFactory, IOpticalInstrumentMonitorFactory instrumentMonitorFactory)
        {
            Requires.NotNull(instrumentControllerFactory, "instrumentControllerFactory");
            Requires.NotNull(instrumentMonitorFactory, "instrumentMonitorFactory");
            this.instrumentControllerFactory = instrumentControllerFactory;
            this.instrumentMonitorFactory = instrumentMonitorFactory;

            // Must run after both factory fields are assigned, because CreateExternalOptical reads
            // them.
            CreateExternalOptical();
        }

        /// <summary>
        /// Clears this class's own state, detaching handlers and disconnecting, before handing on
        /// to the base class release.
        /// </summary>
        protected override void ReleaseManagedResources()
        {
            Clear();
            base.ReleaseManagedResources();
        }

        /// <summary>
        /// Both GetOrCreate calls pass the ExternalOptical type with an empty second argument. The
        /// monitor's events are bound only after it is obtained; if its factory returns null,
        /// BindMonitorEvents skips binding and no events are ever relayed.
        /// </summary>
        private void CreateExternalOptical()
        {
            instrumentController = instrumentControllerFactory.GetOrCreate(PositionInstrumentType.ExternalOptical, "");
            instrumentMonitor = instrumentMonitorFactory.GetOrCreate(PositionMonitorType.ExternalOptical, "");
            BindMonitorEvents();
        }

        /// <summary>
        /// Attaches one forwarding handler per monitor event, eight in all. Each += needs a
        /// matching -= in UnBindMonitorEvents, because a subscribed handler keeps this manager
        /// reachable from the monitor and keeps it receiving calls.
        /// </summary>
        private void BindMonitorEvents()
        {
            if (instrumentMonitor != null)
            {
                instrumentMonitor.OnInstrumentStatusChanged += InstrumentMonitor_OnInstrumentStatusChanged;
                instrumentMonitor.OnIdleAnglesChanged += InstrumentMonitor_OnIdleAnglesChanged;
                instrumentMonitor.OnNewTrackingObservations += InstrumentMonitor_OnNewTrackingObservations;
                instrumentMonitor.OnPowerStatusChanged += InstrumentMonitor_OnPowerStatusChanged;
                instrumentMonitor.OnStreamingStateChanged += InstrumentMonitor_OnStreamingStateChanged;
                instrumentMonitor.OnTargetChanged += InstrumentMonitor_OnTargetChanged;
                instrumentMonitor.OnTileChanged += InstrumentMonitor_OnTileChanged;
                instrumentMonitor.OnTileStateChanged += InstrumentMonitor_OnTileStateChanged;
            }
        }

        /// <summary>
        /// Must stay in step with BindMonitorEvents and remove the same eight handlers. With a null
        /// monitor it does nothing, which is what happens if Clear runs a second time.
        /// </summary>
        private void UnBindMonitorEvents()
        {
            if (instrumentMonitor != null)
            {
                instrumentMonitor.OnInstrumentStatusChanged -= InstrumentMonitor_OnInstrumentStatusChanged;
                instrumentMonitor.OnIdleAnglesChanged -= InstrumentMonitor_OnIdleAnglesChanged;
                instrumentMonitor.OnNewTrackingObservations -= InstrumentMonitor_OnNewTrackingObservations;
                instrumentMonitor.OnPowerStatusChanged -= InstrumentMonitor_OnPowerStatusChanged;
                instrumentMonitor.OnStreamingStateChanged -= InstrumentMonitor_OnStreamingStateChanged;
                instrumentMonitor.OnTargetChanged -= InstrumentMonitor_OnTargetChanged;
                instrumentMonitor.OnTileChanged -= InstrumentMonitor_OnTileChanged;
                instrumentMonitor.OnTileStateChanged -= InstrumentMonitor_OnTileStateChanged;
            }
        }

        /// <summary>
        /// Order matters: handlers are detached first so the monitor can no longer reach
        /// subscribers during teardown, then the controller is disconnected, and only then is its
        /// reference dropped, because Disconnect reads InstrumentStatus through the controller.
        /// </summary>
        private void Clear()
        {
            UnBindMonitorEvents();
            instrumentMonitor = null;

            if (instrumentController != null)
            {
                // Wait blocks the calling thread until the disconnect task completes. Disconnect
                // returns Error_NotConnected without contacting the instrument unless the status
                // is Connected or Ready, and the ReturnCode is discarded here either way.
                Disconnect().Wait();
                instrumentController = null;
            }
        }

        /// <summary>
        /// Each forwarding handler checks for subscribers before invoking, since invoking an event
        /// with no handlers attached would throw a NullReferenceException; the monitor's value is
        /// passed on unchanged.
        /// </summary>
        private void InstrumentMonitor_OnInstrumentStatusChanged(InstrumentStatus obj)
        {
            if (OnInstrumentStatusChanged != null)
            {
                OnInstrumentStatusChanged(obj);
            }
        }

        private void instrumentMonitor_OnPowerStatusChanged(PowerStatus obj)
        {
            if (OnPowerStatusChanged != null)
            {
                OnPowerStatusChanged(obj);
            }
        }

        /// <summary>
        /// Idle angle updates from the monitor are re-raised as the same object, with no conversion
        /// in this class.
        /// </summary>
        private void InstrumentMonitor_OnIdleAnglesChanged(object obj)
        {
            if (OnIdleAnglesChanged != null)
            {
                OnIdleAnglesChanged(obj);
            }
        }

        /// <summary>
        /// Tracking observations are re-raised synchronously, so a slow subscriber holds up the
        /// monitor's own raising code until it returns.
        /// </summary>
        private void InstrumentMonitor_OnNewTrackingObservations(object obj)
        {
            if (OnNewTrackingObservations != null)
            {
                OnNewTrackingObservations(obj);
            }
        }

        /// <summary>
        /// Bound to the monitor's power event in BindMonitorEvents and removed again in
        /// UnBindMonitorEvents.
        /// </summary>
        private void InstrumentMonitor_OnPowerStatusChanged(PowerStatus obj)
        {
            if (OnPowerStatusChanged != null)
            {
                OnPowerStatusChanged(obj);
            }
        }

        /// <summary>
        /// Streaming state changes for idle angle and tilt streams reach subscribers through this
        /// relay, not through the IdleAnglesStreamingState or TiltStreamingState properties.
        /// </summary>
        private void InstrumentMonitor_OnStreamingStateChanged(object obj)
        {
            if (OnStreamingStateChanged != null)
            {
                OnStreamingStateChanged(obj);
            }
        }

        /// <summary>
        /// Target changes are forwarded as received; the GetTarget methods query the controller
        /// separately.
        /// </summary>
        private void InstrumentMonitor_OnTargetChanged(object obj)
        {
            if (OnTargetChanged != null)
            {
                OnTargetChanged(obj);
            }
        }

        /// <summary>
        /// Relays the monitor's tile change with the payload untouched.
        /// </summary>
        private void InstrumentMonitor_OnTileChanged(object obj)
        {
            if (OnTileChanged != null)
            {
                OnTileChanged(obj);
            }
        }

        /// <summary>
        /// Last of the eight relays; the handler set here and in the lists above must match when a
        /// new monitor event is added.
        /// </summary>
        private void InstrumentMonitor_OnTileStateChanged(object obj)
        {
            if (OnTileStateChanged != null)
            {
                OnTileStateChanged(obj);
            }
        }

        #endregion //construction/resource release

        //IInstrumentManager Members

        /// <summary>
        /// Start the sensor driver
        /// </summary>
        /// <param name="category">indiate a normally start or micro start</param>
        /// <returns>the result of start driver</returns>
        public async Task<ReturnCode> StartDriver(DriverCategory category)
        {
            // With no controller the driver cannot be started at all, which is reported as
            // Error_NotSupportedOperation rather than the Error_OperationFailed used by most other
            // commands.
            if (instrumentController == null)
            {
                return ReturnCode.Error_NotSupportedOperation;
            }

            // A start reaches the controller only while the instrument is NotInitialized or
            // Unlicensed; any other status, for example Connected, returns Error_OperationFailed
            // without calling it.
            if (InstrumentStatus == InstrumentStatus.NotInitialized || InstrumentStatus == InstrumentStatus.Unlicensed)
            {
                return await instrumentController.StartDriver(category);
            }

            return ReturnCode.Error_OperationFailed;
        }

        /// <summary>
        /// Stop the sensor driver
        /// </summary>
        public void StopDriver()
        {
            // Stopping checks no status and is silently skipped when no controller exists, so
            // callers get no indication either way.
            if (instrumentController != null)
            {
                instrumentController.StopDriver();
            }
        }


        /// <summary>
        ///  Connect to the sensor and initilze the driver to read and command
        /// </summary>
        /// <param name="connectID"> ID indentify which instrument need to be connected</param>
        /// <returns>Task of <see cref="ReturnCode"/> whether instrument is connected, including Success,Error_OperationFailed</returns>
        public Task<ReturnCode> Connect(InstrumentConnectionType type, string connectID)
        {
            // Lifecycle calls report a missing controller as Error_NotSupportedOperation, matching
            // StartDriver.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            // A status of Ready or Connected means a session is already open, so the request is
            // answered with Error_DuplicateOperation and never reaches the controller.
            if (InstrumentStatus == InstrumentStatus.Ready || InstrumentStatus == InstrumentStatus.Connected)
            {
                // not allow to connect one more time in a client
                return Task.FromResult(ReturnCode.Error_DuplicateOperation);
            }
            else if (InstrumentStatus == InstrumentStatus.Connected)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }
            // The manager's argument order (type, connectID) is swapped when handed to the
            // controller's Connect(connectID, type); keep this in mind when changing either
            // signature.
            return instrumentController.Connect(connectID, type);
        }

        /// <summary>
        /// Diconnect from the sensor
        /// </summary>
        /// <returns>ReturnCode of return result in <see cref="ReturnCode"/> </returns>
        public Task<ReturnCode> Disconnect(string disconenctMode = "KeepRunning")
        {
            // The mode string defaults to "KeepRunning" and is passed through without
            // interpretation. Only the Connected or Ready statuses reach the controller; for
            // example a NotInitialized instrument yields Error_NotConnected.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            if (InstrumentStatus == InstrumentStatus.Connected || InstrumentStatus == InstrumentStatus.Ready)
            {
                return instrumentController.Disconnect(disconenctMode);
            }
            else
            {
                return Task.FromResult(ReturnCode.Error_NotConnected);
            }
        }

        /// <summary>
        /// Cancel connecting process
        /// </summary>
        /// <returns><see cref="ReturnCode"/></returns>
        public Task<ReturnCode> CancelConnect()
        {
            // Unlike Connect, no status is checked here, so whether there is a connect in progress
            // to cancel is left to the controller.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_NotSupportedOperation);
            }

            return instrumentController.CancelConnect();
        }

        /// <summary>
        /// Get the InstrumentCapabilities of the instrument
        /// </summary>
        /// <returns><see cref="InstrumentCapability"/></returns>
        public InstrumentCapability InstrumentCapabilities
        {
            // Reads straight through to the controller with no null check, so it needs a
            // controller to be present, unlike the methods that fall back to a default.
            get
            {
                return instrumentController.InstrumentCapabilities;
            }
        }

        /// <summary>
        /// Get the PowerStatus of the instrument
        /// </summary>
        /// <returns><see cref="PowerStatus"/></returns>
        public PowerStatus PowerStatus
        {
            // Also has no null check and so needs a controller; the monitor's power event is the
            // push-based counterpart of this read.
            get
            {
                return instrumentController.PowerStatus;
            }
        }

        /// <summary>
        /// Both out values become NaN when no controller is held, since C# requires every out
        /// parameter to be assigned before returning; callers can test them with double.IsNaN.
        /// </summary>
        public void GetPpmCorrectionParameter(out double carrierWaveLength, out double refractiveIndex)
        {
            if (instrumentController == null)
            {
                carrierWaveLength = double.NaN;
                refractiveIndex = double.NaN;
                return;
            }

            instrumentController.GetPpmCorrectionParameter(out carrierWaveLength, out refractiveIndex);
        }


        /// <summary>
        /// Get the Pressure of the instrument
        /// </summary>
        /// <returns>Pressure in unit hPa</returns>
        public Task<double> GetPressureAsync()
        {
            // NaN stands for "no reading" here and in the other numeric getters, so a caller can
            // tell it apart from any real pressure value.
            if (instrumentController == null)
            {
                return Task.FromResult(double.NaN);
            }

            return instrumentController.GetPressureAsync();

        }

        /// <summary>
        /// Get the Pressure of the instrument
        /// </summary>
        /// <returns>Pressure in unit hPa</returns>
        public double GetPressure()
        {
            // Blocking twin of GetPressureAsync with the same NaN fallback; it returns whatever
            // the controller's synchronous call produces.
            if (instrumentController == null)
            {
                return double.NaN;
            }

            return instrumentController.GetPressure();
        }


        /// <summary>
        /// Get the Temperature of the instrument
        /// </summary>
        /// <returns>Temperature in unit degree celsiu</returns>
        public Task<double> GetTemperatureAsync()
        {
            // Same NaN convention as the pressure getters, wrapped in a completed task so the
            // caller can still await it.
            if (instrumentController == null)
            {
                return Task.FromResult(double.NaN);
            }

            return instrumentController.GetTemperatureAsync();

        }

        /// <summary>
        /// Get the Temperature of the instrument
        /// </summary>
        /// <returns>Temperature in unit degree celsiu</returns>
        public double GetTemperature()
        {
            // Blocking counterpart of GetTemperatureAsync, returning NaN without a controller.
            if (instrumentController == null)
            {
                return double.NaN;
            }

            return instrumentController.GetTemperature();
        }

        /// <summary>
        /// Get all subscriptions, which are controlled by other clients
        /// </summary>
        /// <returns><see cref="Subscription"/></returns>
        public IEnumerable<Subscription> GetSubscriptions()
        {
            // With no controller this yields null rather than an empty sequence, so callers must
            // null-check before enumerating; the list methods further down follow the same rule.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.GetSubscriptions();
        }

        /// <summary>
        /// Get the InstrumentStatus of the instrument
        /// </summary>
        /// <returns><see cref="InstrumentStatus"/></returns>
        public InstrumentStatus InstrumentStatus
        {
            // StartDriver, Connect and Disconnect read this property after their own null check,
            // so their status gates see the controller's current value; this getter itself has no
            // null check.
            get
            {
                return instrumentController.InstrumentStatus;
            }
        }

        /// <summary>
        /// Get the InstrumentProperty of the instrument
        /// </summary>
        /// <returns><see cref="InstrumentProperty"/></returns>
        public InstrumentProperty InstrumentProperties
        {
            // Needs a controller to be present, as it reads through without a null check.
            get
            {
                return instrumentController.InstrumentProperties;
            }
        }


        /// <summary>
        /// Run specific calibration. Calibration type indicates which calibration  instrument supports need to performed.
        /// </summary>
        /// <param name="calibrationType">calibration type</param>
        /// <returns>Task of <see cref="ReturnCode"/> whether the job posts successful ,including Success, Error_OperationFailed etc.</returns>
        /// <exception cref="ArgumentException">When the calibrationType parameter is not member of calibration types the instrument supoorts.</exception>
        public Task<ReturnCode> RunCalibration(object calibrationType, IEnumerable<object> parameterTypeList = null)
        {
            // Calibration falls back to Error_OperationFailed. The calibration type and the
            // optional parameter list, null by default, are passed on as given, so their
            // validation rests with the controller.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }
            return instrumentController.RunCalibration(calibrationType, parameterTypeList);
        }

        /// <summary>
        /// Get all supported calibration types.
        /// </summary>
        public IEnumerable<object> ListSupportedCalibrationType()
        {
            // Returns null with no controller, otherwise the controller's list of calibration
            // types.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSupportedCalibrationType();
        }

        /// <summary>
        /// List supported calibration step  by givern calibrationtype
        /// </summary>
        /// <returns><see cref="CalibrationStepTypeBase"/> </returns>
        public IEnumerable<object> ListCalibrationSteps(object calibrationType)
        {
            // The calibration type is handed to the controller unchanged; null is returned when
            // there is no controller.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListCalibrationSteps(calibrationType);
        }

        /// <summary>
        /// List supported calibration parameter types by givern calibrationtype
        /// </summary>
        public IEnumerable<object> ListCalibrationSupportedParameterTypes(object calibrationType)
        {
            // Same null fallback as the other calibration listings.
            if (instrumentController == null)
            {
                return null;
            }
            return instrumentController.ListCalibrationSupportedParameterTypes(calibrationType);
        }

        public object IdleAnglesStreamingState
        {
            get;
            private set;
        }

        /// <summary>
        /// Start to streaming Idle Angle
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/>. please refer to ReturnCode class definition for the meaning.<see cref="ReturnCode"/></returns>
        public Task<ReturnCode> StartStreamingIdleAngleAsync()
        {
            // Streaming start and stop, async and blocking alike, share the Error_OperationFailed
            // fallback and leave all streaming state to the controller.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.StartStreamingIdleAngleAsync();
        }

        /// <summary>
        /// Stop is forwarded without checking whether a stream was started, so that check belongs
        /// to the controller.
        /// </summary>
        public Task<ReturnCode> StopStreamingIdleAngleAsync()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.StopStreamingIdleAngleAsync();
        }

        /// <summary>
        /// Blocking start; the ReturnCode comes straight from the controller's synchronous call.
        /// </summary>
        public ReturnCode StartStreamingIdleAngle()
        {
            if (instrumentController == null)
            {
                return ReturnCode.Error_OperationFailed;
            }

            return instrumentController.StartStreamingIdleAngle();
        }

        /// <summary>
        /// Blocking stop with the same fallback as the async version.
        /// </summary>
        public ReturnCode StopStreamingIdleAngle()
        {
            if (instrumentController == null)
            {
                return ReturnCode.Error_OperationFailed;
            }

            return instrumentController.StopStreamingIdleAngle();
        }

        /// <summary>
        /// Get Idle Angle
        /// </summary>
        /// <returns>Task of <see cref="Angles"/></returns>
        public Task<object> GetIdleAngleAsync()
        {
            // Task.FromResult wraps the null so the caller can still await a completed
            // Task<object> when no controller is held.
            if (instrumentController == null)
            {
                return Task.FromResult((object)(null));
            }

            return instrumentController.GetIdleAngleAsync();
        }

        public object StartGetIdleAngle()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(double.NaN);
            }

            return instrumentController.GetIdleAngleAsync();
        }

        public object TiltStreamingState
        {
            get;
            private set;
        }

        /// <summary>
        /// Start to streaming Tilt
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/>. please refer to ReturnCode class definition for the meaning.<see cref="ReturnCode"/></returns>
        public Task<ReturnCode> StartStreamingTiltAsync()
        {
            // Tilt streaming mirrors the idle angle streaming members, with Error_OperationFailed
            // as the no-controller result.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.StartStreamingTiltAsync();
        }

        /// <summary>
        /// Forwarded unconditionally once a controller is present.
        /// </summary>
        public Task<ReturnCode> StopStreamingTiltAsync()
        {
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.StopStreamingTiltAsync();
        }

        /// <summary>
        /// Synchronous start whose ReturnCode is the controller's own.
        /// </summary>
        public ReturnCode StartStreamingTilt()
        {
            if (instrumentController == null)
            {
                return ReturnCode.Error_OperationFailed;
            }

            return instrumentController.StartStreamingTilt();
        }

        /// <summary>
        /// Synchronous stop with the shared fallback.
        /// </summary>
        public ReturnCode StopStreamingTilt()
        {
            if (instrumentController == null)
            {
                return ReturnCode.Error_OperationFailed;
            }

            return instrumentController.StopStreamingTilt();
        }

        /// <summary>
        /// Get Tilt
        /// </summary>
        /// <returns>Task of <see cref="Tilt"/></returns>
        public Task<object> GetTiltAsync()
        {
            // Completes with null when no controller is held; otherwise the controller's task is
            // returned as is, not awaited here.
            if (instrumentController == null)
            {
                return Task.FromResult((object)(null));
            }

            return instrumentController.GetTiltAsync();
        }

        /// <summary>
        /// Returns null when no controller is held, otherwise whatever the controller's
        /// StartGetTilt returns.
        /// </summary>
        public object StartGetTilt()
        {
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.StartGetTilt();
        }

        /// <summary>
        /// Enable sensor compensator
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/> whether compensator enable successful ,including including Success, Error_OperationFailed etc.</returns>
        public Task<ReturnCode> EnableCompensatorAsync()
        {
            // Async compensator commands report a missing controller as Error_OperationFailed,
            // whereas the blocking EnableCompensator and DisableCompensator below just return with
            // no signal.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }
            return instrumentController.EnableCompensatorAsync();
        }

        /// <summary>
        /// Enable sensor compensator
        /// </summary>
        public void EnableCompensator()
        {
            // Silent no-op without a controller; callers needing confirmation should use the async
            // form or read IsCompensatorEnabled.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.EnableCompensator();
        }

        /// <summary>
        /// Disable sensor compensator
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/> whether compensator disable successful ,including Success, or Error_OperationFailed etc.</returns>
        public Task<ReturnCode> DisableCompensatorAsync()
        {
            // Same fallback as EnableCompensatorAsync.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }
            return instrumentController.DisableCompensatorAsync();
        }

        /// <summary>
        /// Disable sensor compensator
        /// </summary>
        public void DisableCompensator()
        {
            // Dropped silently when no controller is held.
            if (instrumentController == null)
            {
                return;
            }
            instrumentController.DisableCompensator();
        }

        /// <summary>
        /// Check if compensator is enabled
        /// </summary>
        /// <returns>if compensator is enabled, return true; else return false</returns>
        public bool IsCompensatorEnabled
        {
            get
            {
               // Reads through without a null check, so a controller must be present.
               return instrumentController.IsCompensatorEnabled;
            }
        }

        /// <summary>
        /// Get trackLight State
        /// </summary>
        /// <returns>Task of TrackLightState<see cref="TrackLightState"/></returns>
        public Task<object> GetTrackLightStateAsync()
        {
            // The null result is wrapped in a completed task, so awaiting callers receive null
            // rather than an exception.
            if (instrumentController == null)
            {
                return Task.FromResult((object)(null));
            }

            return instrumentController.GetTrackLightStateAsync();
        }

        public object GetTrackLightState()
        {
            if (instrumentController == null)
            {
                return Task.FromResult((object)(null));
            }

            return instrumentController.GetTrackLightState();
        }

        /// <summary>
        /// set track light state
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/>. please refer to ReturnCode class definition for the meaning.<see cref="ReturnCode"/></returns>
        public Task<ReturnCode> SetTrackLightStateAsync(object state)
        {
            // The state object goes to the controller as given; no type check is made here.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.SetTrackLightStateAsync(state);
        }

        public void setTrackLightState(object state)
        {

            // Dropped silently when no controller is held.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.setTrackLightState(state);
        }


        /// <summary>
        /// Get Reticle brightness level
        /// </summary>
        /// <returns>task of brightness</returns>
        public Task<int> GetGetReticleBrightnessAsync()
        {
            // Int32.MinValue is returned when no controller is held, so callers should treat it as
            // no value rather than as a brightness level.
            if (instrumentController == null)
            {
                return Task.FromResult(Int32.MinValue);
            }

            return instrumentController.GetGetReticleBrightnessAsync();
        }

        /// <summary>
        /// Blocking read with the same Int32.MinValue fallback.
        /// </summary>
        public int GetReticleBrightness()
        {
            if (instrumentController == null)
            {
                return Int32.MinValue;
            }

            return instrumentController.GetReticleBrightness();
        }



        /// <summary>
        /// Set Reticle brightness level
        /// </summary>
        /// <param name="level">the value of brightness</param>
        /// <returns>Task of <see cref="ReturnCode"/>. please refer to ReturnCode class definition for the meaning.<see cref="ReturnCode"/></returns>
        public Task<ReturnCode> SetReticleBrightnessAsync(int level)
        {
            // The level is passed on unchecked, so any range limits are enforced, if at all, by
            // the controller.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.SetReticleBrightnessAsync(level);
        }

        public void SetReticleBrightness(int level)
        {
            // Void variant; a missing controller means the level is simply not applied.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.SetReticleBrightness(level);
        }

        /// <summary>
        /// Set FocusDistance
        /// </summary>
        /// <param name="slopeDistance">slope distance in meter</param>
        /// <returns>Task of <see cref="ReturnCode"/>. please refer to ReturnCode class definition for the meaning.<see cref="ReturnCode"/></returns>
        public Task<ReturnCode> SetSetFocusDistanceAsync(double slopeDistance)
        {
            // The slope distance is passed on unchanged; no unit conversion or range check happens
            // in this class.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.SetSetFocusDistanceAsync(slopeDistance);
        }

        public void SetFocusDistance(double slopeDistance)
        {
            // Blocking focus command, silently skipped without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.SetFocusDistance(slopeDistance);
        }

        /// <summary>
        /// TurnTo by Settings
        /// </summary>
        /// <param name="turnToSettings">Object of TurnToOptions</param>
        /// <returns>Task of <see cref="ReturnCode"/>.</returns>

        public Task<ReturnCode> TurnToBySettingsAsync(object turnToSettings)
        {
            // The settings object is forwarded untouched; its type is decided by the controller.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.TurnToBySettingsAsync(turnToSettings);
        }

        /// <summary>
        /// TurnTo by paramters
        /// </summary>
        /// <param name="parameter">the input parameter of turnto</param>
        /// <returns>Task of <see cref="ReturnCode"/>.</returns>
        public Task<ReturnCode> TurnToByParameterAsync(object parameter)
        {
            // Parameter-based TurnTo uses the same Error_OperationFailed fallback as the
            // settings-based one.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.TurnToByParameterAsync(parameter);
        }

        /// <summary>
        /// Cancel TurnTo
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/>.</returns>
        public Task<ReturnCode> CancelTurnToAsync()
        {
            // Cancelling is forwarded whether or not a turn is running.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.CancelTurnToAsync();
        }


        /// <summary>
        /// Blocking TurnTo variants give no result, so without a controller the request is dropped
        /// with no indication.
        /// </summary>
        public void TurnToBySettings(object turnToSettings)
        {
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.TurnToBySettings(turnToSettings);
        }

        /// <summary>
        /// Same silent fallback as TurnToBySettings.
        /// </summary>
        public void TurnToByParameter(object parameter)
        {
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.TurnToByParameter(parameter);
        }
        public void CancelTurnTo()
        {
            // Blocking cancel, skipped when there is no controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.CancelTurnTo();
        }

        /// <summary>
        /// Create turnTo parameter
        /// </summary>
        public void CreateTurnToParameter(object turnToParameterType)
        {
            // Returns nothing to the caller; the controller call is made only when one is held.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.CreateTurnToParameter(turnToParameterType);
        }

        /// <summary>
        /// Create Feature based on parameters provided
        /// </summary>
        /// <param name="turnToFeatureType">the type of the feature to create</param>
        public void CreateTurnToFeature(object turnToFeatureType)
        {
            // The feature type is handed on as given, with no result returned to the caller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.CreateTurnToFeature(turnToFeatureType);
        }

        /// <summary>
        /// List all supported TurnToParameterType
        /// </summary>
        /// <returns>All supported TurnTo parameter types</returns>
        public IEnumerable<object> ListSupportedTurnToParameterTypes()
        {
            // Null, not an empty list, when no controller exists.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSupportedTurnToParameterTypes();
        }

        /// <summary>
        /// List all supported TurnToFeatureType
        /// </summary>
        /// <param name="turnToParameterType">the paramter type for creating the feature</param>
        /// <returns>Feature types available for this type of parameters</returns>
        public IEnumerable<object> ListSupportedTurnToFeatureTypes(object turnToParameterType)
        {
            // The feature types depend on the given parameter type, which is passed to the
            // controller unchanged; null is returned without a controller.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSupportedTurnToFeatureTypes(turnToParameterType);
        }

        /// <summary>
        /// The state of TurnTo operation
        /// </summary>
        /// <see cref="TurnToState"/>
        public object TurnToState
        {
            get
            {
                // No null check here; this getter needs a controller to be present.
                return instrumentController.TurnToState;
            }
        }

        public Task<ReturnCode> GetFaceAsync()
        {
            // Face queries are reported as a ReturnCode, with Error_OperationFailed when no
            // controller is held.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.GetFaceAsync();
        }

        public Task<ReturnCode> ChangeFaceAsync()
        {
            // Changes face with no argument, unlike the blocking ChangeFace, which takes a
            // parameter.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.ChangeFaceAsync();
        }

        public void GetFace()
        {
            // Void face query; without a controller nothing happens.
            if (instrumentController == null)
            {
                return ;
            }

            instrumentController.GetFace();
        }

        public void ChangeFace(object parameter)
        {
            // The parameter object is forwarded untouched.
            if (instrumentController == null)
            {
                return ;
            }

            instrumentController.ChangeFace(parameter);
        }

        public IEnumerable<object> ListSupportedInstrumentFaces()
        {
            // Null when no controller exists, otherwise the controller's face list.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSupportedInstrumentFaces();
        }

        /// <summary>
        /// Start Joystick 
        /// </summary>
        /// <param name="turn">Object of TurnOptions</param>
        /// <returns>Task of <see cref="ReturnCode"/>.</returns>
        public Task<ReturnCode> StartJoystickAsync(object turn)
        {
            // The turn options object goes to the controller as given; a missing controller yields
            // Error_OperationFailed.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.StartJoystickAsync(turn);
        }

        /// <summary>
        /// Stop Turn
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/>.</returns>
        public Task<ReturnCode> StopJoystickAsync()
        {

            // Stop is forwarded without checking that a joystick turn was started.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.StopJoystickAsync();
        }

        public void StartJoystick(object turn)
        {
            // Blocking start, silently skipped without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.StartJoystick(turn);
        }

        public void StopJoystick()
        {
            // Blocking stop with the same silent fallback.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.StopJoystick();
        }

        public void CreateTurn(object turnType)
        {
            // Creates nothing visible to the caller; the method is void and only forwards the turn
            // type.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.CreateTurn(turnType);
        }

        public IEnumerable<object> ListSupportedTurnTypes()
        {
            // Null when no controller is held.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSupportedTurnTypes();
        }


        public object TurningState
        {
            get
            {
                // Reads through to the controller without a null check.
                return instrumentController.TurningState;
            }
        }

        /// <summary>
        /// Get Target
        /// </summary>
        /// <returns>Task(OpticalTarget)</returns>
        public Task<object> GetTargetAsync()
        {
            // Completes with null when there is no controller.
            if (instrumentController == null)
            {
                return Task.FromResult((object)(null));
            }

            return instrumentController.GetTargetAsync();
        }
        /// <summary>
        /// Set Target
        /// </summary>
        /// <param name="target">target to set</param>
        /// <returns>Task(ReturnCode)</returns>
        public Task<ReturnCode> SetTargetAsync(object target)
        {
            // The target object is passed through; type checking belongs to the controller.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.SetTargetAsync(target);
        }

        public object GetTarget()
        {
            // Returns the controller's target, or a wrapped null without a controller.
            if (instrumentController == null)
            {
                return Task.FromResult((object)(null));
            }

            return instrumentController.GetTarget();
        }

        public void SetTarget(object target)
        {
            // Skipped silently when no controller is held.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.SetTarget(target);
        }

        public object CreateTarget(object targetType)
        {
            // Returns null rather than a default target when no controller exists.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.CreateTarget(targetType);
        }

        public IEnumerable<object> ListSupportedTargetTypes()
        {
            // Null, not an empty list, without a controller.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSupportedTargetTypes();
        }

        public Task<object> GetTargetAimingParameterAsync(object parameter)
        {
            // The aiming parameter is forwarded as given, and the result completes with null when
            // there is no controller.
            if (instrumentController == null)
            {
                return Task.FromResult((object)(null));
            }

            return instrumentController.GetTargetAimingParameterAsync(parameter);
        }

        public Task<ReturnCode> SetTargetAimingParameterAsync(object parameter)
        {
            // Same Error_OperationFailed fallback as the other async setters.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.SetTargetAimingParameterAsync(parameter);
        }

        public object GetTargetAimingParameter(object parameter)
        {
            // Controller result passed straight back when a controller is held.
            if (instrumentController == null)
            {
                return Task.FromResult((object)(null));
            }

            return instrumentController.GetTargetAimingParameter(parameter);

        }

        public void SetTargetAimingParameter(object parameter)
        {
            // Silent no-op without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.SetTargetAimingParameter(parameter);
        }

        public object CreateTargetAimingParameter(object parameterType)
        {
            // Null when no controller exists, so callers must check before using the created
            // parameter.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.CreateTargetAimingParameter(parameterType);
        }

        public IEnumerable<object> ListTargeAimingSupportedParameterTypes()
        {
            // Null when no controller is held.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListTargeAimingSupportedParameterTypes();
        }

        public Task<ReturnCode> SearchMultiTargetAsync(object parameter)
        {
            // Multi-target search reports a missing controller as Error_OperationFailed.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.SearchMultiTargetAsync(parameter);
        }

        public Task<ReturnCode> CancelSearchMultiTargetAsync()
        {
            // Cancel is forwarded whether or not a search is running.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.CancelSearchMultiTargetAsync();
        }

        public void SearchMultiTarget(object parameter)
        {
            // Blocking search, skipped without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.SearchMultiTarget(parameter);
        }

        public void CancelSearchMultiTarget()
        {
            // Blocking cancel with the same silent fallback.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.CancelSearchMultiTarget();

        }

        public object CreateMultiTargetParameter(object parameterType)
        {
            // Null when no controller exists.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.CreateMultiTargetParameter(parameterType);
        }

        public IEnumerable<object> ListMultiTargetSupportedParameterTypes()
        {
            // Null, not an empty list, without a controller.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListMultiTargetSupportedParameterTypes();
        }

        public object SearchStateMultiTarget
        {
            get
            {
                // No null check; needs a controller to be present.
                return instrumentController.SearchStateMultiTarget;
            }
        }

        /// <summary>
        /// async to search the target
        /// </summary>
        /// <param name="parameter">the target to search</param>
        /// <returns>Task of <see cref="ReturnCode"/>. please refer to ReturnCode class definition for the meaning.<see cref="ReturnCode"/></returns>
        public Task<ReturnCode> SearchAsync(object parameter)
        {
            // The search parameter is handed to the controller unchanged.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.SearchAsync(parameter);
        }

        /// <summary>
        /// Cancel Search the target
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/>. please refer to ReturnCode class definition for the meaning.<see cref="ReturnCode"/></returns>
        public Task<ReturnCode> CancelSearchAsync()
        {
            // Same fallback as the other async cancels.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.CancelSearchAsync();
        }

        public void Search(object parameter)
        {
            // Blocking search, silently skipped without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.Search(parameter);
        }

        public void CancelSearch()
        {
            // Blocking cancel, skipped without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.CancelSearch();
        }

        public object CreateSearchParameter(object parameterType)
        {
            // Null when no controller exists.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.CreateSearchParameter(parameterType);
        }

        public IEnumerable<object> ListSearchSupportedParameterTypes()
        {
            // Null when no controller is held.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSearchSupportedParameterTypes();
        }

        public object SearchState
        {
            get
            {
                // Reads through without a null check.
                return instrumentController.SearchState;
            }
        }


        /// <summary>
        /// Async measure
        /// </summary>
        /// <param name="measureParam">observation type</param>
        /// <returns>OpticalPositionReading<see cref="OpticalPositionReading"/></returns>
        public Task<IOpticalPositionReading> MeasureAsync(OpticalMeasureParam measureParam)
        {
            // A missing controller yields a completed task holding a null reading, so callers must
            // check the awaited result for null before using it.
            if (instrumentController == null)
            {
                return Task.FromResult((IOpticalPositionReading)null);
            }

            return instrumentController.MeasureAsync(measureParam);
        }

        public Task<ReturnCode> CancelMeasureAsync()
        {
            // Cancel is forwarded without checking that a measurement is in progress.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.CancelMeasureAsync();
        }


        public IOpticalPositionReading Measure(OpticalMeasureParam measureParam)
        {
            // Blocking measurement returning null when no controller exists.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.Measure(measureParam);
        }

        public void CancelMeasure()
        {
            // Silent no-op without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.CancelMeasure();
        }

        /// <summary>
        /// Create measurement parameters
        /// </summary>
        public void CreateMeasurementParameter(object measurementParameterType)
        {
            // Void; nothing created is returned to the caller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.CreateMeasurementParameter(measurementParameterType);
        }

        /// <summary>
        /// get list of supported ObservationTypes.<see cref="ObservationTypes"/>
        /// </summary>
        /// <returns>List of supported observation types.<see cref="ObservationTypes"/></returns>
        public IEnumerable<object> ListSupportedMeasurementTypes()
        {
            // Null, not an empty list, without a controller.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSupportedMeasurementTypes();
        }

        /// <summary>
        /// get suppored parameter types for specified observation type
        /// </summary>
        /// <param name="measurementType">measurementType in which caller interested</param>
        /// <returns>parameter types<see cref="OpticalParameterTypes"/></returns>
        public IEnumerable<object> ListSupportedMeasurementParameterTypes(object measurementType)
        {
            // The measurement type is handed on unchanged; null when there is no controller.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSupportedMeasurementParameterTypes(measurementType);
        }

        public object MeasurementState
        {
            get
            {
                // No null check; requires a controller.
                return instrumentController.MeasurementState;
            }
        }

        /// <summary>
        /// Async start tracking
        /// </summary>
        /// <param name="mode">tracking mode</param>
        /// <returns>Task of <see cref="ReturnCode"/>. please refer to ReturnCode class definition for the meaning.<see cref="ReturnCode"/></returns>
        public Task<ReturnCode> StartTrackingAsync(object mode = null)
        {
            // The mode defaults to null and is forwarded as is, leaving any default choice to the
            // controller.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.StartTrackingAsync(mode);
        }

        /// <summary>
        /// Async stop tracking
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/>. please refer to ReturnCode class definition for the meaning.<see cref="ReturnCode"/></returns>
        public Task<ReturnCode> StopTrackingAsync()
        {
            // Stop is forwarded without checking that tracking is running.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.StopTrackingAsync();
        }

        public void StartTracking(object mode = null)
        {
            // Blocking start with the same optional null mode.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.StartTracking(mode);
        }

        public void StopTracking()
        {
            // Blocking stop, skipped without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.StopTracking();
        }

        public IEnumerable<object> ListSupportedTrackingModes()
        {
            // Null when no controller is held.
            if (instrumentController == null)
            {
                return null;
            }

            return instrumentController.ListSupportedTrackingModes();
        }

        public object TrackingState
        {
            get
            {
                // Reads through without a null check.
                return instrumentController.TrackingState;
            }
        }

        /// <summary>
        /// setting the horizontal angle of the instrument
        /// </summary>
        /// <returns>Task of <see cref="ReturnCode"/>.</returns>
        public Task<ReturnCode> SetHorizontalAngleAsync(double angle)
        {
            // The angle is passed on unchanged; units and range are left to the controller.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.SetHorizontalAngleAsync(angle);
        }
        /// <summary>
        /// setting the horizontal angle of the instrument
        /// </summary>
        public void SetHorizontalAngle(double angle)
        {
            // Void twin of SetHorizontalAngleAsync, dropped silently without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.SetHorizontalAngle(angle);
        }

        /// <summary>
        /// get horizontal angle offset of the instrument
        /// </summary>
        /// <returns>horizontal angle offset</returns>
        public Task<double> GetHorizontalAngleOffsetAsync()
        {
            // NaN means no offset is available, following the numeric getter convention.
            if (instrumentController == null)
            {
                return Task.FromResult(double.NaN);
            }

            return instrumentController.GetHorizontalAngleOffsetAsync();
        }

        /// <summary>
        /// set horizontal angle offset of the instrument
        /// </summary>
        /// <param name="angleOffset">horizontal angle offset</param>
        /// <returns>Task of <see cref="ReturnCode"/>.</returns>
        public Task<ReturnCode> SetHorizontalAngleOffsetAsync(double angleOffset)
        {
            // The offset is forwarded unchecked.
            if (instrumentController == null)
            {
                return Task.FromResult(ReturnCode.Error_OperationFailed);
            }

            return instrumentController.SetHorizontalAngleOffsetAsync(angleOffset);
        }

        public double GetHorizontalAngleOffset()
        {
            // Blocking read with the NaN fallback.
            if (instrumentController == null)
            {
                return double.NaN;
            }

            return instrumentController.GetHorizontalAngleOffset();
        }

        /// <summary>
        /// set horizontal angle offset of the instrument
        /// </summary>
        /// <param name="angleOffset">horizontal angle offset</param>
        public void SetHorizontalAngleOffset(double angleOffset)
        {
            // Silent no-op without a controller.
            if (instrumentController == null)
            {
                return;
            }

            instrumentController.SetHorizontalAngleOffset(angleOffset);
        }

        /// <summary>
        /// Get error of the instrument
        /// </summary>
        /// <returns>Task of Error <see cref="Brimeto.Ems.Definition.Error"/></returns>
        public Task<object> GetInstrumentErrorAsync()
        {
            // Completes with null when there is no controller, so an awaited null does not by
            // itself mean the instrument has no error.
            if (instrumentController == null)
            {
                return Task.FromResult((object)null);
            }
            return instrumentController.GetInstrumentErrorAsync();
        }
        public object GetInstrumentError()
        {
            // Null when no controller is held, otherwise the controller's error object.
            if (instrumentController == null)
            {
                return null;
            }
            return instrumentController.GetInstrumentError();
        }

        /// <summary>
        /// Like the other state properties, this reads through with no null check and so needs a
        /// controller to be present.
        /// </summary>
        public bool IsReady { get { return instrumentController.IsReady; } }
    }
}
