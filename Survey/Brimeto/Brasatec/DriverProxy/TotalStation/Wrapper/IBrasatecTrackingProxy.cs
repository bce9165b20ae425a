/*
 * Wraps a native tracking interface: managed callers ask which tracking modes and targets are
 * supported, register observation and state-change listeners, start and stop tracking, and read
 * the current tracking state. Every instance method forwards the stored native handle and its
 * arguments to a NativeCallbacks function and then throws the exception the native layer flagged
 * as pending, if any. Enum arguments cross as their int values and enum results are cast back from
 * int. getBrasatecTracking produces non-owning wrappers from a general interface object.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
public class IBrasatecTrackingProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// Pointer typed for the tracking interface; the base class keeps its own upcast copy for
  /// base-level calls.
  /// </summary>
  HandleRef swigCPtr;

  internal IBrasatecTrackingProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecTrackingProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTrackingHandle(IBrasatecTrackingProxy obj) {
    // A null wrapper maps to a zero handle, letting callers pass null through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTrackingProxy() {
    // The finalizer reuses Dispose, so owned native memory is still freed if Dispose was never
    // called.
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Only the first call on a live handle can delete the native object; later calls find a zero
      // handle and go straight to the base Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecTrackingProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once the handle is released the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    // Compares native pointers rather than managed references.
    return (obj as IBrasatecTrackingProxy != null) ? swigCPtr.Handle == ((IBrasatecTrackingProxy)obj).swigCPtr.Handle : false;
  }

  public override int GetHashCode() {
    // Truncates the pointer to 32 bits, so distinct pointers can share a hash; Equals then tells
    // them apart.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual TrackingModeVector listSupportedTrackingModes() {
    // The returned vector owns the native list, so disposing it or letting it be finalized
    // releases that memory.
    TrackingModeVector retVal = new TrackingModeVector(NativeCallbacks.IBrasatecTrackingProxy_listSupportedTrackingModes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual bool isTrackingModeSupported(TrackingModeProxy mode) {
    bool retVal = NativeCallbacks.IBrasatecTrackingProxy_isTrackingModeSupported(swigCPtr, (int)mode);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual bool isTargetSupported(ITargetProxy target) {
    // Checks a target without naming a tracking mode; the overload below adds one.
    bool retVal = NativeCallbacks.IBrasatecTrackingProxy_isTargetSupported(swigCPtr, ITargetProxy.GetHandleRef(target));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual bool isTargetSupported(ITargetProxy target, TrackingModeProxy speed) {
    // Same native function name with an extra argument carrying the mode as its int value.
    bool retVal = NativeCallbacks.IBrasatecTrackingProxy_isTargetSupported(swigCPtr, ITargetProxy.GetHandleRef(target), (int)speed);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual void addTrackingObservationsListener(ITrackingObservationsListenerProxy listener) {
    // No managed reference to the listener is kept here; HandleRef keeps it reachable only for the
    // duration of this call, so keeping the listener alive afterwards is left to the caller.
    NativeCallbacks.IBrasatecTrackingProxy_addTrackingObservationsListener(swigCPtr, ITrackingObservationsListenerProxy.GetHandleRef(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeTrackingObservationsListener(ITrackingObservationsListenerProxy listener) {
    // Removal sends the listener's handle exactly as registration did.
    NativeCallbacks.IBrasatecTrackingProxy_removeTrackingObservationsListener(swigCPtr, ITrackingObservationsListenerProxy.GetHandleRef(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void addTrackingStateChangedListener(ITrackingStateChangedListenerProxy listener) {
    // State-change listeners go through GetListenerHandle, a different accessor from the one used
    // for observation listeners.
    NativeCallbacks.IBrasatecTrackingProxy_addTrackingStateChangedListener(swigCPtr, ITrackingStateChangedListenerProxy.GetListenerHandle(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeTrackingStateChangedListener(ITrackingStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecTrackingProxy_removeTrackingStateChangedListener(swigCPtr, ITrackingStateChangedListenerProxy.GetListenerHandle(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual TrackingStateProxy getTrackingState() {
    int retVal = NativeCallbacks.IBrasatecTrackingProxy_getTrackingState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // Unchecked enum cast: native values with no named member come back as they are.
    return (TrackingStateProxy)retVal;
  }

  public virtual void startTracking() {
    // Uses the native entry point that takes no mode.
    NativeCallbacks.IBrasatecTrackingProxy_startTracking(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void startTracking(TrackingModeProxy speed) {
    // Separate native entry point that receives the mode as an int.
    NativeCallbacks.IBrasatecTrackingProxy_startTracking__SWIG_1(swigCPtr, (int)speed);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void stopTracking() {
    NativeCallbacks.IBrasatecTrackingProxy_stopTracking(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecTrackingProxy getBrasatecTracking(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecTrackingProxy_getBrasatecTracking(IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the cast gives null; a non-zero one gets a wrapper with ownership false,
    // so disposing it leaves the native object alone.
    IBrasatecTrackingProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTrackingProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
