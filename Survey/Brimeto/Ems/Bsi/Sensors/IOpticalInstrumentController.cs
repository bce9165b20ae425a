/*
 * Declares a total-station controller in which many features come in pairs: an awaitable method
 * that returns a ReturnCode or a value, and a blocking twin. Feature settings and results are
 * passed as plain object values, and the Create and ListSupported methods take and return such
 * objects too. Several features expose a State property read as an object. Only measurement is
 * typed, taking OpticalMeasureParam and returning IOpticalPositionReading.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// Drives a total station: its driver and connection, and each of its features (tilt and
    /// compensator, turning, faces, targets, search, measuring, tracking ...). The parameters and
    /// results typed object are the instrument driver's own types.
    /// </summary>
    public interface IOpticalInstrumentController
    {
        /// <summary>
        /// Connection works as in the GNSS controller: the driver is started by category, the
        /// instrument is connected by id and transport type, and disconnect takes a mode string.
        /// </summary>
        Task<ReturnCode> StartDriver(DriverCategory category);
        void StopDriver();
        Task<ReturnCode> Connect(string instrumentId, InstrumentConnectionType connectionType);
        Task<ReturnCode> Disconnect(string disconnectMode);
        Task<ReturnCode> CancelConnect();
        InstrumentCapability InstrumentCapabilities { get; }
        PowerStatus PowerStatus { get; }
        /// <summary>
        /// Gives the carrier wavelength and refractive index through out parameters; pressure and
        /// temperature follow, each in a blocking and an awaitable form.
        /// </summary>
        void GetPpmCorrectionParameter(out double carrierWaveLength, out double refractiveIndex);
        Task<double> GetPressureAsync();
        double GetPressure();
        Task<double> GetTemperatureAsync();
        double GetTemperature();
        IEnumerable<Subscription> GetSubscriptions();
        InstrumentStatus InstrumentStatus { get; }
        InstrumentProperty InstrumentProperties { get; }
        /// <summary>
        /// Calibration types, steps and parameter types are all objects; parameterTypeList may be
        /// left out, which passes null.
        /// </summary>
        Task<ReturnCode> RunCalibration(object calibrationType, IEnumerable<object> parameterTypeList = null);
        IEnumerable<object> ListSupportedCalibrationType();
        IEnumerable<object> ListCalibrationSteps(object calibrationType);
        IEnumerable<object> ListCalibrationSupportedParameterTypes(object calibrationType);
        /// <summary>
        /// Idle angle and tilt can stream or be read once; StartGetTilt returns an object directly
        /// rather than a task.
        /// </summary>
        Task<ReturnCode> StartStreamingIdleAngleAsync();
        Task<ReturnCode> StopStreamingIdleAngleAsync();
        ReturnCode StartStreamingIdleAngle();
        ReturnCode StopStreamingIdleAngle();
        Task<object> GetIdleAngleAsync();
        Task<ReturnCode> StartStreamingTiltAsync();
        Task<ReturnCode> StopStreamingTiltAsync();
        ReturnCode StartStreamingTilt();
        ReturnCode StopStreamingTilt();
        Task<object> GetTiltAsync();
        object StartGetTilt();
        /// <summary>
        /// Switches the compensator on and off, with IsCompensatorEnabled as the read-back.
        /// </summary>
        Task<ReturnCode> EnableCompensatorAsync();
        void EnableCompensator();
        Task<ReturnCode> DisableCompensatorAsync();
        void DisableCompensator();
        bool IsCompensatorEnabled { get; }
        /// <summary>
        /// Covers the track light, reticle brightness as an integer level, and focus by slope
        /// distance; the track light state is an object.
        /// </summary>
        Task<object> GetTrackLightStateAsync();
        object GetTrackLightState();
        Task<ReturnCode> SetTrackLightStateAsync(object state);
        void setTrackLightState(object state);
        Task<int> GetGetReticleBrightnessAsync();
        int GetReticleBrightness();
        Task<ReturnCode> SetReticleBrightnessAsync(int level);
        void SetReticleBrightness(int level);
        Task<ReturnCode> SetSetFocusDistanceAsync(double slopeDistance);
        void SetFocusDistance(double slopeDistance);
        /// <summary>
        /// Turn-to is driven by either a settings object or a parameter object, and TurnToState is
        /// read as an object.
        /// </summary>
        Task<ReturnCode> TurnToBySettingsAsync(object turnToSettings);
        Task<ReturnCode> TurnToByParameterAsync(object parameter);
        Task<ReturnCode> CancelTurnToAsync();
        void TurnToBySettings(object turnToSettings);
        void TurnToByParameter(object parameter);
        void CancelTurnTo();
        void CreateTurnToParameter(object turnToParameterType);
        void CreateTurnToFeature(object turnToFeatureType);
        IEnumerable<object> ListSupportedTurnToParameterTypes();
        IEnumerable<object> ListSupportedTurnToFeatureTypes(object turnToParameterType);
        object TurnToState { get; }
        /// <summary>
        /// Only the blocking ChangeFace takes a parameter object.
        /// </summary>
        Task<ReturnCode> GetFaceAsync();
        Task<ReturnCode> ChangeFaceAsync();
        void GetFace();
        void ChangeFace(object parameter);
        IEnumerable<object> ListSupportedInstrumentFaces();
        /// <summary>
        /// Joystick turning takes a turn object; CreateTurn and ListSupportedTurnTypes deal with
        /// the kinds of turn, and TurningState reads the current state.
        /// </summary>
        Task<ReturnCode> StartJoystickAsync(object turn);
        Task<ReturnCode> StopJoystickAsync();
        void StartJoystick(object turn);
        void StopJoystick();
        void CreateTurn(object turnType);
        IEnumerable<object> ListSupportedTurnTypes();
        object TurningState { get; }
        /// <summary>
        /// Targets and their aiming parameters are read, set and created as objects, and their
        /// supported types are listed.
        /// </summary>
        Task<object> GetTargetAsync();
        Task<ReturnCode> SetTargetAsync(object target);
        object GetTarget();
        void SetTarget(object target);
        object CreateTarget(object targetType);
        IEnumerable<object> ListSupportedTargetTypes();
        Task<object> GetTargetAimingParameterAsync(object parameter);
        Task<ReturnCode> SetTargetAimingParameterAsync(object parameter);
        object GetTargetAimingParameter(object parameter);
        void SetTargetAimingParameter(object parameter);
        object CreateTargetAimingParameter(object parameterType);
        IEnumerable<object> ListTargeAimingSupportedParameterTypes();
        /// <summary>
        /// Multi-target search and plain search each take a parameter object, can be cancelled, and
        /// expose a state object.
        /// </summary>
        Task<ReturnCode> SearchMultiTargetAsync(object parameter);
        Task<ReturnCode> CancelSearchMultiTargetAsync();
        void SearchMultiTarget(object parameter);
        void CancelSearchMultiTarget();
        object CreateMultiTargetParameter(object parameterType);
        IEnumerable<object> ListMultiTargetSupportedParameterTypes();
        object SearchStateMultiTarget { get; }
        Task<ReturnCode> SearchAsync(object parameter);
        Task<ReturnCode> CancelSearchAsync();
        void Search(object parameter);
        void CancelSearch();
        object CreateSearchParameter(object parameterType);
        IEnumerable<object> ListSearchSupportedParameterTypes();
        object SearchState { get; }
        /// <summary>
        /// Both forms of measuring return an IOpticalPositionReading; CancelMeasure stops a
        /// measurement and MeasurementState reads its state.
        /// </summary>
        Task<IOpticalPositionReading> MeasureAsync(OpticalMeasureParam measureParam);
        Task<ReturnCode> CancelMeasureAsync();
        IOpticalPositionReading Measure(OpticalMeasureParam measureParam);
        void CancelMeasure();
        void CreateMeasurementParameter(object measurementParameterType);
        IEnumerable<object> ListSupportedMeasurementTypes();
        IEnumerable<object> ListSupportedMeasurementParameterTypes(object measurementType);
        object MeasurementState { get; }
        /// <summary>
        /// The tracking mode may be left out, which passes null; supported modes are listed as
        /// objects.
        /// </summary>
        Task<ReturnCode> StartTrackingAsync(object mode = null);
        Task<ReturnCode> StopTrackingAsync();
        void StartTracking(object mode = null);
        void StopTracking();
        IEnumerable<object> ListSupportedTrackingModes();
        object TrackingState { get; }
        /// <summary>
        /// The horizontal angle is set directly; its offset can be read and written in blocking or
        /// awaitable form.
        /// </summary>
        Task<ReturnCode> SetHorizontalAngleAsync(double angle);
        void SetHorizontalAngle(double angle);
        Task<double> GetHorizontalAngleOffsetAsync();
        Task<ReturnCode> SetHorizontalAngleOffsetAsync(double angleOffset);
        double GetHorizontalAngleOffset();
        void SetHorizontalAngleOffset(double angleOffset);
        Task<object> GetInstrumentErrorAsync();
        object GetInstrumentError();
        bool IsReady { get; }
    }
}
