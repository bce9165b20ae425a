/*
 * Declares the entry points of the native common library that the wrapper classes call, and routes
 * errors raised inside that library back to managed code. Each wrapper passes the HandleRef of its
 * native object as the first argument. Calls that create or return native objects hand back a raw
 * IntPtr for the caller to wrap, and the delete_ functions free an object once its owning wrapper
 * is disposed. Enumerations cross as int, and collections come back as native vectors read through
 * size and getitem. Listeners connect by passing delegates for the native side to call. Errors
 * arrive through the callback that BrasatecExceptionHelper registers; it turns them into
 * BrasatecException objects and hands each one to the setter of the module the callback names.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Collections.Generic;

/// <summary>
/// Has no access modifier, so it is internal: only this assembly reaches the native functions
/// directly.
/// </summary>
class BrimetoBrasatecCommonPINVOKE {

  /// <summary>
  /// The native common library raises its errors in the module whose call failed: each module
  /// adds a setter under its identifier, and the error is set pending through that setter.
  /// </summary>
  public class BrasatecExceptionHelper {
    /// <summary>
    /// Receives the exception built for one module. Whether it throws, stores or ignores it is up
    /// to the module that registered it.
    /// </summary>
    public delegate void BrasatecExceptionSetDelegate(Exception exception);
    /// <summary>
    /// The shape the native library calls back with: a module identifier, a message and an error
    /// code. It is marshalled as a function pointer, so its parameters must match what the native
    /// side passes.
    /// </summary>
    public delegate void BrasatecExceptionCallback(int moduleTypeIdentifier, string message, int errorCode);

    /// <summary>
    /// Setters keyed by module identifier. Registration and the native callback may run on
    /// different threads, so every read and write locks on this dictionary.
    /// </summary>
    private static Dictionary<int, BrasatecExceptionSetDelegate> exceptionSetters = new Dictionary<int, BrasatecExceptionSetDelegate>();
    /// <summary>
    /// Held in a static field so that the delegate stays reachable for the life of the process. The
    /// native library keeps only a function pointer to it, which would be left pointing at nothing
    /// if the delegate were collected.
    /// </summary>
    private static BrasatecExceptionCallback exceptionDelegate = new BrasatecExceptionCallback(SetPendingBrasatecException);

    /// <summary>
    /// Hands the callback to the native library. From then on, errors on the native side are
    /// reported by calling it.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="SWIGRegisterBrasatecExceptionCallback_BrimetoBrasatecCommon")]
    public static extern void RegisterBrasatecExceptionCallback(BrasatecExceptionCallback exceptionDelegate);

    /// <summary>
    /// Runs once, before the first use of any static member of the helper, such as the first
    /// AddExceptionSetter call. The static field initializers run before this body, so
    /// exceptionDelegate is already set when it is registered.
    /// </summary>
    static BrasatecExceptionHelper() {
      RegisterBrasatecExceptionCallback(exceptionDelegate);
    }

    /// <summary>
    /// Uses the indexer, so registering again under the same identifier replaces the earlier setter
    /// instead of throwing a duplicate-key exception.
    /// </summary>
    public static void AddExceptionSetter(int moduleTypeIdentifier, BrasatecExceptionSetDelegate exceptionSetter) {
      lock (exceptionSetters) exceptionSetters[moduleTypeIdentifier] = exceptionSetter;
    }

    /// <summary>
    /// Called from native code. The lock is held only for the lookup, and the setter runs outside
    /// it, so a slow setter does not block other threads that register setters. An identifier with
    /// no setter drops the error silently. For example, a callback of (3, "timeout", 7) with a
    /// setter under 3 hands that setter BrasatecException("timeout", 7).
    /// </summary>
    static void SetPendingBrasatecException(int moduleTypeIdentifier, string message, int errorCode) {
      BrasatecExceptionSetDelegate exceptionSetter;
      lock (exceptionSetters) exceptionSetters.TryGetValue(moduleTypeIdentifier, out exceptionSetter);
      if (exceptionSetter != null) exceptionSetter(new global::Brimeto.Brasatec.BrasatecException(message, errorCode));
    }
  }

  /// <summary>
  /// Frees a native interface object. IBrasatecInterfaceProxy.Dispose calls it only while its
  /// wrapper still owns the object and the handle is non-zero.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_IBrasatecInterfaceProxy")]
  public static extern void delete_IBrasatecInterfaceProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// This getter and the next one read the two angles of a native spherical-angles object. The
  /// doubles are returned unchanged, in whatever unit the native side keeps.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_SphericalAnglesProxy_getHorizontalAngle")]
  public static extern double SphericalAnglesProxy_getHorizontalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_SphericalAnglesProxy_getVerticalAngle")]
  public static extern double SphericalAnglesProxy_getVerticalAngle(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_SphericalAnglesProxy")]
  public static extern void delete_SphericalAnglesProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Creates a native spherical-angles object from two doubles and returns its pointer. The
  /// ownership flag given to the wrapper around it decides whether disposing that wrapper deletes
  /// the object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_new_SphericalAnglesProxy")]
  public static extern global::System.IntPtr new_SphericalAnglesProxy(double jarg1, double jarg2);

  /// <summary>
  /// The streaming state comes back as a plain int, the form every enumeration takes across this
  /// boundary.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_StreamingStateChangedEventProxy_getStreamingState")]
  public static extern int StreamingStateChangedEventProxy_getStreamingState(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_StreamingStateChangedEventProxy")]
  public static extern void delete_StreamingStateChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_ICalibrationStepProxy")]
  public static extern void delete_ICalibrationStepProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a pointer to the step held by the event. CalibrationStepChangedEventProxy.getStep
  /// wraps it without ownership, so the step is not freed with that wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_CalibrationStepChangedEventProxy_getStep")]
  public static extern global::System.IntPtr CalibrationStepChangedEventProxy_getStep(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_CalibrationStepChangedEventProxy")]
  public static extern void delete_CalibrationStepChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_ICalibrationResultProxy")]
  public static extern void delete_ICalibrationResultProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The calibration type crosses as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICalibrationContainerProxy_getType")]
  public static extern int ICalibrationContainerProxy_getType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a native vector of steps, read one element at a time through
  /// ICalibrationStepVector_size and ICalibrationStepVector_getitem.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICalibrationContainerProxy_getSteps")]
  public static extern global::System.IntPtr ICalibrationContainerProxy_getSteps(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICalibrationContainerProxy_runCalibrationBlocking")]
  public static extern void ICalibrationContainerProxy_runCalibrationBlocking(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// This call and the next take the container handle first and the listener handle second.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICalibrationContainerProxy_addCalibrationStepChangedListener")]
  public static extern void ICalibrationContainerProxy_addCalibrationStepChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICalibrationContainerProxy_removeCalibrationStepChangedListener")]
  public static extern void ICalibrationContainerProxy_removeCalibrationStepChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_ICalibrationContainerProxy")]
  public static extern void delete_ICalibrationContainerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a new native vector of startup modes. IBrasatecStartupConfigurationProxy wraps it as
  /// its owner.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_listSupportedStartupModes")]
  public static extern global::System.IntPtr IBrasatecStartupConfigurationProxy_listSupportedStartupModes(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_getStartupMode")]
  public static extern int IBrasatecStartupConfigurationProxy_getStartupMode(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The mode is passed as the int value of StartupModeProxy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_setStartupMode")]
  public static extern void IBrasatecStartupConfigurationProxy_setStartupMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_getBrasatecStartupConfiguration")]
  public static extern global::System.IntPtr IBrasatecStartupConfigurationProxy_getBrasatecStartupConfiguration(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Turns a pointer to the derived native object into a pointer to its base interface part. The
  /// subclass constructor passes the result to its base. The two addresses need not be equal, which
  /// is why each level keeps its own handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_SWIGUpcast")]
  public static extern global::System.IntPtr IBrasatecStartupConfigurationProxy_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_IBrasatecStartupConfigurationProxy")]
  public static extern void delete_IBrasatecStartupConfigurationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The channel and the network id each have a getter, a minimum and a maximum read from the
  /// native side, and a setter that passes a plain int; no range check is made on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IRadioConfigurationProxy_GetChannel")]
  public static extern int IRadioConfigurationProxy_GetChannel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IRadioConfigurationProxy_GetChannelMin")]
  public static extern int IRadioConfigurationProxy_GetChannelMin(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IRadioConfigurationProxy_GetChannelMax")]
  public static extern int IRadioConfigurationProxy_GetChannelMax(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IRadioConfigurationProxy_GetNetworkId")]
  public static extern int IRadioConfigurationProxy_GetNetworkId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IRadioConfigurationProxy_GetNetworkIdMin")]
  public static extern int IRadioConfigurationProxy_GetNetworkIdMin(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IRadioConfigurationProxy_GetNetworkIdMax")]
  public static extern int IRadioConfigurationProxy_GetNetworkIdMax(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IRadioConfigurationProxy_SetChannel")]
  public static extern void IRadioConfigurationProxy_SetChannel(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IRadioConfigurationProxy_SetNetworkId")]
  public static extern void IRadioConfigurationProxy_SetNetworkId(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The radio mode comes back as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IRadioConfigurationProxy_GetRadioMode")]
  public static extern int IRadioConfigurationProxy_GetRadioMode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_IRadioConfigurationProxy")]
  public static extern void delete_IRadioConfigurationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a new native vector of radio modes, which the calling wrapper takes ownership of.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecRadioConfigurationProxy_listSupportedRadioModes")]
  public static extern global::System.IntPtr IBrasatecRadioConfigurationProxy_listSupportedRadioModes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes the radio mode as an int and returns a new native configuration for it.
  /// IBrasatecRadioConfigurationProxy wraps it as owner.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecRadioConfigurationProxy_createRadioConfiguration")]
  public static extern global::System.IntPtr IBrasatecRadioConfigurationProxy_createRadioConfiguration(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecRadioConfigurationProxy_getRadioConfiguration")]
  public static extern global::System.IntPtr IBrasatecRadioConfigurationProxy_getRadioConfiguration(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Passes the configuration by handle; a null wrapper reaches the native side as a zero handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecRadioConfigurationProxy_setRadioConfiguration")]
  public static extern void IBrasatecRadioConfigurationProxy_setRadioConfiguration(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecRadioConfigurationProxy_getBrasatecRadioConfiguration")]
  public static extern global::System.IntPtr IBrasatecRadioConfigurationProxy_getBrasatecRadioConfiguration(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same upcast as for the startup configuration: it yields the pointer to the base interface part
  /// of a radio-configuration object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecRadioConfigurationProxy_SWIGUpcast")]
  public static extern global::System.IntPtr IBrasatecRadioConfigurationProxy_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_IBrasatecRadioConfigurationProxy")]
  public static extern void delete_IBrasatecRadioConfigurationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// With no CharSet given, the PIN string goes out under the default DllImport marshalling, which
  /// is ANSI.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecAuthenticationProxy_setAuthenticationPin")]
  public static extern void IBrasatecAuthenticationProxy_setAuthenticationPin(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// The returned native string is copied into a managed string by the default marshaller. The same
  /// holds for the PUK getter below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecAuthenticationProxy_getAuthenticationPin")]
  public static extern string IBrasatecAuthenticationProxy_getAuthenticationPin(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecAuthenticationProxy_getAuthenticationPuk")]
  public static extern string IBrasatecAuthenticationProxy_getAuthenticationPuk(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecAuthenticationProxy_getAuthentication")]
  public static extern global::System.IntPtr IBrasatecAuthenticationProxy_getAuthentication(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Gives the base interface part of an authentication object, as the other upcasts do.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IBrasatecAuthenticationProxy_SWIGUpcast")]
  public static extern global::System.IntPtr IBrasatecAuthenticationProxy_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_IBrasatecAuthenticationProxy")]
  public static extern void delete_IBrasatecAuthenticationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native error object. BrasatecExceptionProxy.Dispose calls it only while that wrapper
  /// owns the object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_BrasatecExceptionProxy")]
  public static extern void delete_BrasatecExceptionProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes the driver handle and a second object handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IDriverProxy_connect")]
  public static extern void IDriverProxy_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IDriverProxy_disconnect")]
  public static extern void IDriverProxy_disconnect(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes an interface kind as an int. The bool result uses the default marshalling of a 4-byte
  /// Win32 BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IDriverProxy_isSupported")]
  public static extern bool IDriverProxy_isSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns the native interface for a kind as a raw pointer. The static get methods of the
  /// interface proxies down-cast such an interface to their own type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IDriverProxy_getInterface")]
  public static extern global::System.IntPtr IDriverProxy_getInterface(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_IDriverProxy")]
  public static extern void delete_IDriverProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Creates a native driver from a string, marshalled as ANSI by default, and returns its pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_new_IDriverProxy")]
  public static extern global::System.IntPtr new_IDriverProxy(string jarg1);

  /// <summary>
  /// The size is an unsigned int, while getitem takes a signed int index, so a caller looping over
  /// the vector has to convert between the two.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICalibrationStepVector_size")]
  public static extern uint ICalibrationStepVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICalibrationStepVector_getitem")]
  public static extern global::System.IntPtr ICalibrationStepVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_ICalibrationStepVector")]
  public static extern void delete_ICalibrationStepVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_StartupModeVector_size")]
  public static extern uint StartupModeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Each startup mode comes back as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_StartupModeVector_getitem")]
  public static extern int StartupModeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_StartupModeVector")]
  public static extern void delete_StartupModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_RadioModeVector_size")]
  public static extern uint RadioModeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Each radio mode comes back as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_RadioModeVector_getitem")]
  public static extern int RadioModeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_RadioModeVector")]
  public static extern void delete_RadioModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Passes a delegate for the native listener to call. The native side keeps only a function
  /// pointer, so the delegate must stay reachable for as long as the native object can call it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_IStreamingStateChangedListenerProxy_director_connect")]
  public static extern void IStreamingStateChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IStreamingStateChangedListenerProxy.SwigDelegateIStreamingStateChangedListenerProxy_0 delegate0);

  /// <summary>
  /// Creates the native listener whose callback is then attached through director_connect.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_new_IStreamingStateChangedListenerProxy")]
  public static extern global::System.IntPtr new_IStreamingStateChangedListenerProxy();

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_IStreamingStateChangedListenerProxy")]
  public static extern void delete_IStreamingStateChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same callback wiring as for the streaming listener, with one delegate for the calibration-step
  /// listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICalibrationStepChangedListenerProxy_director_connect")]
  public static extern void ICalibrationStepChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, ICalibrationStepChangedListenerProxy.SwigDelegateICalibrationStepChangedListenerProxy_0 delegate0);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_new_ICalibrationStepChangedListenerProxy")]
  public static extern global::System.IntPtr new_ICalibrationStepChangedListenerProxy();

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_ICalibrationStepChangedListenerProxy")]
  public static extern void delete_ICalibrationStepChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The byte array is pinned and passed as a pointer to its elements for the duration of the call
  /// only. The int is passed alongside it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICommunicatorProxy_messageReceived")]
  public static extern void ICommunicatorProxy_messageReceived(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2, int jarg3);

  /// <summary>
  /// Connects three delegates at once. Each one must stay reachable while the native communicator
  /// can call back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_ICommunicatorProxy_director_connect")]
  public static extern void ICommunicatorProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, ICommunicatorProxy.SwigDelegateICommunicatorProxy_0 delegate0, ICommunicatorProxy.SwigDelegateICommunicatorProxy_1 delegate1, ICommunicatorProxy.SwigDelegateICommunicatorProxy_2 delegate2);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_new_ICommunicatorProxy")]
  public static extern global::System.IntPtr new_ICommunicatorProxy();

  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Common", EntryPoint="CSharp_delete_ICommunicatorProxy")]
  public static extern void delete_ICommunicatorProxy(global::System.Runtime.InteropServices.HandleRef jarg1);
}

}
