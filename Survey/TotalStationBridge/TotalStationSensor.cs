/*
 * Exposes a total-station driver as a proxy sensor whose feature interfaces are built the first
 * time they are requested. GetInterface<T> first asks the base class whether T is supported. If
 * so, it either hands an already stored type back to the base implementation, or matches T against
 * a fixed list of interface types. On a match it wraps the native interface fetched from the
 * driver proxy under one BrasatecInterfaceTypeProxy tag, stores the adapter in the shared
 * _interfaceDictionary and returns it. Requests for supported types outside that list fall through
 * to the base class.
 */
#region Using Directives

using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;
using Brimeto.Brasatec.Interfaces.StartupConfiguration;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;
using Brimeto.Brasatec.Interfaces.RadioConfiguration;
using Brimeto.Brasatec.Interfaces.Display;
using Brimeto.Brasatec.Interfaces.Authentication;


#endregion

namespace TotalStationBridge
{
  /// <summary>
  /// This class represents a proxy for a total station.
  /// </summary>
  internal class TotalStationSensor : ProxySensor
  {

    #region Construction
    
    /// <summary>
    /// Creates a new proxy instance.
    /// </summary>
    /// <param name="sensorProxy">DriverProxy for this sensor.</param>
    protected internal TotalStationSensor(IDriverProxy sensorProxy)
      : base( sensorProxy, DefaultInterfaceTypeMap.Instance)
    {
    }

    #endregion

    #region Methods

    /// <summary>
    /// Queries whether the specified interface is supported by the driver by calling the GetInterface function.
    /// </summary>
    /// <typeparam name="T">The interface type.</typeparam>
    /// <returns>An interface instance of type <typeparamref name="T"/> or <b>null</b> if the interface is not supported.</returns>
    public override T GetInterface<T>()
    {
      // Unsupported types short-circuit to default(T), which is null for the interface types
      // handled here, so no adapter is built and nothing is stored.
      if (!IsSupported<T>())
      {
        return default(T);
      }

      // A type already present in the dictionary goes to the base implementation and skips the
      // branches below. Without this check, a second request for the same type would reach the Add
      // call again with a key that is already stored.
      if (_interfaceDictionary.ContainsKey(typeof(T)))
      {
        return base.GetInterface<T>();
      }

      // Each branch below follows the same pattern: fetch the native interface from _sensorProxy
      // with one tag, wrap it, store the wrapper under the requested interface type so later calls
      // take the path above, and return it. The adapter constructor runs before Add, so if it
      // throws, nothing is stored and the next request tries again.
      if (typeof(T) == typeof(IBrasatecIdleAngles))
      {
        var idleAngles = new IdleAnglesInterface(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsIdleAngles));
        _interfaceDictionary.Add(typeof(IBrasatecIdleAngles), idleAngles);
        // The cast goes through object because C# allows no direct conversion from a concrete
        // class to an unconstrained type parameter.
        return (T)(object)idleAngles;
      }
      if (typeof(T) == typeof(IBrasatecFace))
      {
        var face = new TotalStationFace(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsFace));
        _interfaceDictionary.Add(typeof(IBrasatecFace), face);
        return (T)(object)face;
      }
      if (typeof(T) == typeof(IBrasatecJoystick))
      {
        // The joystick adapter wraps the driver interface tagged IsUserTurn, so tags and public
        // interface names do not always match one to one; when adding a branch, check which tag
        // the adapter needs.
        var joystick = new JoystickInterface(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsUserTurn));
        _interfaceDictionary.Add(typeof(IBrasatecJoystick), joystick);
        return (T)(object)joystick;
      }
      if (typeof(T) == typeof(IBrasatecMeasurement))
      {
        var measurement = new BrasatecMeasurement(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsMeasurement));
        _interfaceDictionary.Add(typeof(IBrasatecMeasurement), measurement);
        return (T)(object)measurement;
      }
      if (typeof(T) == typeof(IBrasatecSearch))
      {
        var search = new TotalStationSearch(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsSearch));
        _interfaceDictionary.Add(typeof(IBrasatecSearch), search);
        return (T)(object)search;
      }
      // Multi-target search has its own tag, IsMtSearch, and its own dictionary key, separate from
      // IBrasatecSearch, so both search adapters can exist at once.
      if (typeof(T) == typeof(IBrasatecMultiTargetSearch))
      {
        var search = new MultiTargetSearchAdapter(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsMtSearch));
        _interfaceDictionary.Add(typeof(IBrasatecMultiTargetSearch), search);
        return (T)(object)search;
      }
      if (typeof(T) == typeof(IBrasatecServo))
      {
        var servo = new ServoController(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsServo));
        _interfaceDictionary.Add(typeof(IBrasatecServo), servo);
        return (T)(object)servo;
      }
      if (typeof(T) == typeof(IBrasatecServoFocus))
      {
        var focus = new BrasatecServoFocusAdapter(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsServoFocus));
        _interfaceDictionary.Add(typeof(IBrasatecServoFocus), focus);
        return (T)(object)focus;
      }
      if (typeof(T) == typeof(IBrasatecTargets))
      {
        var targets = new TotalStationTargetsSensor(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsTargets));
        _interfaceDictionary.Add(typeof(IBrasatecTargets), targets);
        return (T)(object)targets;
      }
      if (typeof(T) == typeof(IBrasatecTracking))
      {
        var tracking = new TrackingSensor(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsTracking));
        _interfaceDictionary.Add(typeof(IBrasatecTracking), tracking);
        return (T)(object)tracking;
      }
      if (typeof(T) == typeof(IBrasatecTrackLight))
      {
        // The track-light constructor throws NotConnectedException when the sensor is not
        // connected. For example, a request for IBrasatecTrackLight while disconnected throws out
        // of this method and leaves no entry, so a request made after reconnecting builds a fresh
        // adapter.
        var trackLight = new TrackLightInterface(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsTrackLight));
        _interfaceDictionary.Add(typeof(IBrasatecTrackLight), trackLight);
        return (T)(object)trackLight;
      }
      if (typeof(T) == typeof(IBrasatecTilt))
      {
        var tilt = new TiltSensorDriver(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsTilt));
        _interfaceDictionary.Add(typeof(IBrasatecTilt), tilt);
        return (T)(object)tilt;
      }
      if (typeof(T) == typeof(IBrasatecServiceInfo))
      {
        var serviceInfo = new ServiceInfoProvider(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsServiceInfo));
        _interfaceDictionary.Add(typeof(IBrasatecServiceInfo), serviceInfo);
        return (T)(object)serviceInfo;
      }
      if (typeof(T) == typeof(IBrasatecPpmCorrectionParameter))
      {
        var ppmCorrectionParameter = new PpmCorrectionParameter(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsPPmCorrectionParameter));
        _interfaceDictionary.Add(typeof(IBrasatecPpmCorrectionParameter), ppmCorrectionParameter);
        return (T)(object)ppmCorrectionParameter;
      }
      if (typeof(T) == typeof(IBrasatecPressure))
      {
        var pressure = new PressureSensor(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsPressure));
        _interfaceDictionary.Add(typeof(IBrasatecPressure), pressure);
        return (T)(object)pressure;
      }
      if (typeof(T) == typeof(IBrasatecTiltCompensator))
      {
        var tiltCompensator = new TiltCompensatorDriver(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsTiltCompensator));
        _interfaceDictionary.Add(typeof(IBrasatecTiltCompensator), tiltCompensator);
        return (T)(object)tiltCompensator;
      }

      if (typeof(T) == typeof(IBrasatecReticle))
      {
        var reticle = new TotalStationReticle(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsReticle));
        _interfaceDictionary.Add(typeof(IBrasatecReticle), reticle);
        return (T)(object)reticle;
      }
      // Beta interfaces are stored under their beta interface type, so a lookup must use that
      // exact type to hit the cached entry.
      if (typeof(T) == typeof(IBrasatecTargetAimingBeta))
      {
        var targetAimingBeta = new TotalStationTargetAiming(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsTargetAimingBeta));
        _interfaceDictionary.Add(typeof(IBrasatecTargetAimingBeta), targetAimingBeta);
        return (T)(object)targetAimingBeta;
      }
      if (typeof(T) == typeof(IBrasatecStartupConfiguration))
      {
        var startupConfiguration = new StartupConfiguration2(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsStartupConfiguration));
        _interfaceDictionary.Add(typeof(IBrasatecStartupConfiguration), startupConfiguration);
        return (T)(object)startupConfiguration;
      }
      if (typeof(T) == typeof(IBrasatecCalibration))
      {
        var calibration = new TotalStationCalibrationBridge(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsCalibration));
        _interfaceDictionary.Add(typeof(IBrasatecCalibration), calibration);
        return (T)(object)calibration;
      }
      if (typeof(T) == typeof(IBrasatecCorrectionValues))
      {
        var correctionValues = new BrasatecCorrectionValuesAdapter(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsCorrectionValues));
        _interfaceDictionary.Add(typeof(IBrasatecCorrectionValues), correctionValues);
        return (T)(object)correctionValues;
      }
      if (typeof(T) == typeof(IBrasatecRadioConfiguration))
      {
        var RadioConfiguration = new RadioConfigurationDriver(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsRadioConfiguration));
        _interfaceDictionary.Add(typeof(IBrasatecRadioConfiguration), RadioConfiguration);
        return (T)(object)RadioConfiguration;
      }
      if (typeof(T) == typeof(IBrasatecVision))
      {
        var tmVision = new BrasatecVision(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsVision));
        _interfaceDictionary.Add(typeof(IBrasatecVision), tmVision);
        return (T)(object)tmVision;
      }
      // The display adapter is requested as IBrasatecDisplayBeta but fetched with the IsDisplay
      // tag.
      if (typeof(T) == typeof(IBrasatecDisplayBeta))
      {
        var displayBeta = new DisplayController(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsDisplay));
        _interfaceDictionary.Add(typeof(IBrasatecDisplayBeta), displayBeta);
        return (T)(object)displayBeta;
      }
      if (typeof(T) == typeof(IBrasatecAuthentication))
      {
        var authentication = new BrasatecAuthenticationAdapter(this, _sensorProxy.getInterface(BrasatecInterfaceTypeProxy.IsAuthentication));
        _interfaceDictionary.Add(typeof(IBrasatecAuthentication), authentication);
        return (T)(object)authentication;
      }

      // Supported types that match none of the branches above are left entirely to the base
      // implementation, and this method stores nothing for them.
      return base.GetInterface<T>();
    }

    #endregion
  }
}
