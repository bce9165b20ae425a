/*
 * Wraps a native tilt sensor that can report a single reading, a set of supported tilt states and
 * a stream of values. Callers register listeners for tilt state changes, tilt value changes and
 * streaming state changes, start or stop streaming, and read the streaming state or the current
 * tilt. Every method passes the held pointer to NativeCallbacks and rethrows any pending native
 * exception afterwards. getBrasatecTilt supplies non-owning wrappers from a base-interface wrapper
 * and returns null when the native side reports none.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrasatecTiltProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, while swigCPtr keeps the tilt-specific pointer used by
  /// every method below.
  /// </summary>
  internal IBrasatecTiltProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecTiltProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTiltHandleRef(IBrasatecTiltProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTiltProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on this serializes an explicit Dispose with the finalizer, and the zero check makes
    // whichever runs second skip both the native delete and the handle reset.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecTiltProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (this == obj)
      return true;
    IBrasatecTiltProxy o = obj as IBrasatecTiltProxy;
    if (o == null)
      return false;
    return swigCPtr.Handle.Equals(o.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    // The hash is derived from the native address, so wrappers that Equals treats as the same also
    // hash the same.
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

  public virtual void addTiltStateChangedListener(ITiltStateChangedListenerProxy listener) {
    // Add and remove both pass only the listener's native pointer to NativeCallbacks, never the
    // managed wrapper itself.
    NativeCallbacks.IBrasatecTiltProxy_addTiltStateChangedListener(swigCPtr, ITiltStateChangedListenerProxy.getCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeTiltStateChangedListener(ITiltStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecTiltProxy_removeTiltStateChangedListener(swigCPtr, ITiltStateChangedListenerProxy.getCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void addTiltChangedListener(ITiltChangedListenerProxy listener) {
    // Tilt value listeners are converted with getHandleRef, whereas the tilt state and streaming
    // state listeners use getCPtr.
    NativeCallbacks.IBrasatecTiltProxy_addTiltChangedListener(swigCPtr, ITiltChangedListenerProxy.getHandleRef(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeTiltChangedListener(ITiltChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecTiltProxy_removeTiltChangedListener(swigCPtr, ITiltChangedListenerProxy.getHandleRef(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Streaming state listeners use the wrapper type from the common namespace rather than a
  /// tilt-specific one.
  /// </summary>
  public virtual void addStreamingStateChangedListener(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecTiltProxy_addStreamingStateChangedListener(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeStreamingStateChangedListener(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecTiltProxy_removeStreamingStateChangedListener(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy getStreamingState() {
    // The native state arrives as an int and is cast to the enum without a range check, so a value
    // with no named member passes through unchanged.
    int ret = NativeCallbacks.IBrasatecTiltProxy_getStreamingState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy)ret;
  }

  public virtual TiltStateVector listSupportedTiltStates() {
    // The vector is created with the ownership flag set, unlike the result of getTilt.
    TiltStateVector ret = new TiltStateVector(NativeCallbacks.IBrasatecTiltProxy_listSupportedTiltStates(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTiltStateSupported(TiltStateProxy tiltState) {
    // The tilt state enum is passed as its integer value.
    bool ret = NativeCallbacks.IBrasatecTiltProxy_isTiltStateSupported(swigCPtr, (int)tiltState);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual LevelTiltProxy getTilt() {
    // The reading is wrapped with ownership cleared, so the LevelTiltProxy is constructed as
    // non-owning for the native reading it points to.
    LevelTiltProxy ret = new LevelTiltProxy(NativeCallbacks.IBrasatecTiltProxy_getTilt(swigCPtr), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startStreamingTiltValues() {
    // This call pairs with stopStreamingTiltValues below. Neither takes arguments beyond the held
    // pointer, and a native failure in either surfaces as the pending exception.
    NativeCallbacks.IBrasatecTiltProxy_startStreamingTiltValues(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void stopStreamingTiltValues() {
    NativeCallbacks.IBrasatecTiltProxy_stopStreamingTiltValues(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecTiltProxy getBrasatecTilt(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecTiltProxy_getBrasatecTilt(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer gives null. Otherwise the wrapper is non-owning, so its Dispose resets the
    // handle without deleting the native tilt object.
    IBrasatecTiltProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTiltProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
