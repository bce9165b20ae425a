/*
 * Base wrapper for a native turn-to parameter that holds the native handle and an ownership flag,
 * reads the parameter type, and offers static casts to the horizontal, vertical or plain angle
 * wrappers. Each cast passes the object's handle to NativeCallbacks and wraps any non-zero result
 * in a proxy created with cMemoryOwn false, so disposing that result never deletes the native
 * object. Derived proxies clear swigCMemOwn before they call this Dispose, which leaves it only to
 * zero the base handle.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ITurnToParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; when true, Dispose deletes the native object. It is protected so that
  /// derived Dispose methods can clear it.
  /// </summary>
  protected bool swigCMemOwn;

  internal ITurnToParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
   /// <summary>
   /// Null maps to a zero handle, so the static casts below also accept a null proxy.
   /// </summary>
   internal static HandleRef GetCPtr(ITurnToParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The finalizer also calls this method. The lock and the zero-handle check make repeated calls
  /// harmless.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITurnToParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    return (obj is ITurnToParameterProxy) && (swigCPtr.Handle == ((ITurnToParameterProxy)obj).swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual TurnToParameterTypeProxy getTurnToParameterType() {
    TurnToParameterTypeProxy ret = (TurnToParameterTypeProxy)NativeCallbacks.ITurnToParameterProxy_getTurnToParameterType(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITurnToParameterHorizontalAngleProxy getTurnToParameterHorizontalAngle(ITurnToParameterProxy iObj) {
    IntPtr cPtr = NativeCallbacks.getTurnToParameterHorizontalAngle(ITurnToParameterProxy.GetCPtr(iObj));
    // A zero pointer from the native cast gives null instead of a proxy.
    ITurnToParameterHorizontalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterHorizontalAngleProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITurnToParameterVerticalAngleProxy getTurnToParameterVerticalAngle(ITurnToParameterProxy iObj) {
    IntPtr cPtr = NativeCallbacks.getTurnToParameterVerticalAngle(ITurnToParameterProxy.GetCPtr(iObj));
    ITurnToParameterVerticalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterVerticalAngleProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITurnToParameterAngleProxy getTurnToParameterAngle(ITurnToParameterProxy iObj) {
    IntPtr cPtr = NativeCallbacks.getTurnToParameterAngle(ITurnToParameterProxy.GetCPtr(iObj));
    ITurnToParameterAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterAngleProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
