/*
 * Wraps a native status-light configuration, exposing its light type, supported states, current
 * state and brightness. Unlike the interface wrappers, this class has no base and keeps the
 * ownership flag itself, and Dispose is virtual so derived wrappers can extend the cleanup.
 * Getters and setters forward the stored handle to NativeCallbacks and rethrow any pending native
 * exception after each call.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IStatusLightConfigurationProxy : IDisposable {
  /// <summary>
  /// Private, so subclasses reach the native object only through the static accessor or a pointer
  /// of their own.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on dispose; protected, so derived classes
  /// can read and clear it.
  /// </summary>
  protected bool swigCMemOwn;

  internal IStatusLightConfigurationProxy(IntPtr cPtr, bool cMemoryOwn) {
    // Ownership is fixed at construction, and the constructor is internal, so only this assembly
    // decides whether a wrapper frees its object.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetStatusLightHandle(IStatusLightConfigurationProxy obj) {
    // A null wrapper becomes a zero handle instead of a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IStatusLightConfigurationProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The delete happens at most once: ownership is dropped before the native call and the
      // handle zeroed after it, so a later Dispose or the finalizer only suppresses finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IStatusLightConfigurationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    // Two wrappers are equal when they point at the same native configuration object.
    return (obj as IStatusLightConfigurationProxy != null) ? swigCPtr.Handle == ((IStatusLightConfigurationProxy)obj).swigCPtr.Handle : false;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual StatusLightTypeProxy getLightType() {
    int retVal = NativeCallbacks.IStatusLightConfigurationProxy_getLightType(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (StatusLightTypeProxy)retVal;
  }

  public virtual StatusLightStateVector ListSupportedStatusLightStates() {
    // Each call returns a new vector that owns its native list.
    StatusLightStateVector retVal = new StatusLightStateVector(NativeCallbacks.IStatusLightConfigurationProxy_ListSupportedStatusLightStates(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual bool IsSupported(StatusLightStateProxy state) {
    // Nothing is cached, so each query crosses into native code.
    bool retVal = NativeCallbacks.IStatusLightConfigurationProxy_IsSupported(swigCPtr, (int)state);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual StatusLightStateProxy getLightState() {
    int retVal = NativeCallbacks.IStatusLightConfigurationProxy_getLightState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The int from native code is cast to the enum without range checks.
    return (StatusLightStateProxy)retVal;
  }

  public virtual void setLightState(StatusLightStateProxy state) {
    NativeCallbacks.IStatusLightConfigurationProxy_setLightState(swigCPtr, (int)state);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual int getBrightness() {
    int retVal = NativeCallbacks.IStatusLightConfigurationProxy_getBrightness(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual void setBrightness(int value) {
    // The value goes to native code unchanged; no range is enforced on this side, so any limit and
    // its error come from the native layer as a pending exception.
    NativeCallbacks.IStatusLightConfigurationProxy_setBrightness(swigCPtr, value);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
