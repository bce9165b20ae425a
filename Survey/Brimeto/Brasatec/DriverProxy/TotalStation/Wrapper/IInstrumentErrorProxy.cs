/*
 * Wraps a native instrument-error object and exposes static accessors for its individual error
 * components. Each accessor passes the wrapper's handle to native code, which maps a null wrapper
 * to a zero handle. It wraps any returned pointer in a non-owning proxy, giving null for a zero
 * pointer. It then rethrows any exception stored during the native call. Only a wrapper built with
 * the public constructor owns its native object, so only that one deletes it in Dispose.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IInstrumentErrorProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only by the public constructor; wrappers handed out for existing native objects leave it
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  internal IInstrumentErrorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IInstrumentErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInstrumentErrorProxy() {
    Dispose();
  }  
  
  /// <summary>
  /// Safe to call more than once: the handle is zeroed after the first call, so later calls skip
  /// deletion.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IInstrumentErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    IntPtr directorObj1 = IntPtr.Zero;
    IInstrumentErrorProxy instance = obj as IInstrumentErrorProxy;
    if(instance != null) {
      directorObj1 = instance.swigCPtr.Handle;
      // Compares native pointers, not managed references.
      return directorObj1.ToInt64()==swigCPtr.Handle.ToInt64();
    }
    return false;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Passing null sends a zero handle, whose result is decided natively; a zero result pointer
  /// becomes null rather than a wrapper.
  /// </summary>
  public static ICollimationErrorProxy getICollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IInstrumentErrorProxy_getICollimationError(IInstrumentErrorProxy.GetHandleRef(iObj));
    // The component proxy is created non-owning, so disposing it does not delete memory that
    // belongs to the instrument-error object.
    ICollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICollimationErrorProxy(cPtr, false);
    // The exception check comes after wrapping, so when it throws the caller never receives the
    // created proxy.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IGreenHighPowerLaserCollimationErrorProxy getGreenHighPowerLaserCollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IInstrumentErrorProxy_getGreenHighPowerLaserCollimationError(IInstrumentErrorProxy.GetHandleRef(iObj));
    IGreenHighPowerLaserCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserCollimationErrorProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IOpticalCollimationErrorProxy getOpticalCollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IInstrumentErrorProxy_getOpticalCollimationError(IInstrumentErrorProxy.GetHandleRef(iObj));
    IOpticalCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IOpticalCollimationErrorProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other getters, returning the tilt offset component as a non-owning
  /// wrapper.
  /// </summary>
  public static ITiltOffsetProxy getTiltOffset(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IInstrumentErrorProxy_getTiltOffset(IInstrumentErrorProxy.GetHandleRef(iObj));
    ITiltOffsetProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltOffsetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITrackerCollimationErrorProxy getTrackerCollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IInstrumentErrorProxy_getTrackerCollimationError(IInstrumentErrorProxy.GetHandleRef(iObj));
    ITrackerCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrackerCollimationErrorProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITrunnionAxisErrorProxy getTrunnionAxisError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IInstrumentErrorProxy_getTrunnionAxisError(IInstrumentErrorProxy.GetHandleRef(iObj));
    ITrunnionAxisErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrunnionAxisErrorProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Unlike the getters' results, this wrapper owns the new native object and deletes it on Dispose
  /// or finalization.
  /// </summary>
  public IInstrumentErrorProxy() : this(NativeCallbacks.new_IInstrumentErrorProxy(), true) {
  if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
