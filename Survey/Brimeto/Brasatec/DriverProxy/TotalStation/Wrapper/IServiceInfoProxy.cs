/*
 * Wraps a native service-information object and exposes static getters that each return a
 * different piece of service or laser runtime data. Each getter passes the handle of the given
 * wrapper, or a zero handle when it is null, to the native side. A zero result becomes null; any
 * other pointer is wrapped without ownership, so disposing the returned wrapper never deletes the
 * native object. After every native call, a pending native exception is rethrown before the value
 * is returned. Only the public constructor creates a native object that this wrapper owns and
 * deletes on Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;

using System.Runtime.InteropServices;

using TotalStationBridge;

public class IServiceInfoProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  
  protected bool swigCMemOwn;
  
  internal IServiceInfoProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(IServiceInfoProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IServiceInfoProxy() {
    Dispose();
  }
  
  /// <summary>
  /// Deletes the native object only when this wrapper owns it; the flag is cleared first, so a
  /// second Dispose or the finalizer cannot delete it twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IServiceInfoProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
  
  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    if (obj is IServiceInfoProxy) {
      IntPtr p = ((IServiceInfoProxy)obj).swigCPtr.Handle;
      // Two wrappers are equal exactly when they hold the same native pointer.
      return ((long)p) == (long)swigCPtr.Handle;
    }
    return false;
  }
  
  public override int GetHashCode() {
    // A cast to int truncates 64-bit pointers to their low 32 bits.
    return (int) ((IntPtr) this.swigCPtr.Handle).ToInt64();
  }
  
  public static INextServiceDateInfoProxy getNextServiceDateInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IServiceInfoProxy_getNextServiceDateInfo(IServiceInfoProxy.GetCPtr(iObj));
    // The wrapper is built before the exception check; because it does not own the pointer,
    // discarding it when an exception is thrown frees nothing.
    INextServiceDateInfoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new INextServiceDateInfoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
  
  public static IRuntimeInfoProxy getRuntimeInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IServiceInfoProxy_getRuntimeInfo(IServiceInfoProxy.GetCPtr(iObj));
    IRuntimeInfoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRuntimeInfoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
  
  public static IRuntimeLeftInfoProxy getRuntimeLeftInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IServiceInfoProxy_getRuntimeLeftInfo(IServiceInfoProxy.GetCPtr(iObj));
    IRuntimeLeftInfoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRuntimeLeftInfoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
  
  public static IServiceRequiredInfoProxy getServiceRequiredInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IServiceInfoProxy_getServiceRequiredInfo(IServiceInfoProxy.GetCPtr(iObj));
    IServiceRequiredInfoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IServiceRequiredInfoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
  
  public static ILaserNeedsServiceInfoProxy getLaserNeedsServiceInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IServiceInfoProxy_getLaserNeedsServiceInfo(IServiceInfoProxy.GetCPtr(iObj));
    ILaserNeedsServiceInfoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ILaserNeedsServiceInfoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
  
  public static ILaserLowPowerRuntimeInfoProxy getLaserLowPowerRuntimeInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IServiceInfoProxy_getLaserLowPowerRuntimeInfo(IServiceInfoProxy.GetCPtr(iObj));
    ILaserLowPowerRuntimeInfoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ILaserLowPowerRuntimeInfoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
  
  public static ILaserHighPowerRuntimeInfoProxy getLaserHighPowerRuntimeInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IServiceInfoProxy_getLaserHighPowerRuntimeInfo(IServiceInfoProxy.GetCPtr(iObj));
    ILaserHighPowerRuntimeInfoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ILaserHighPowerRuntimeInfoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
  
  /// <summary>
  /// Native object created here is owned (true), unlike the objects the getters return.
  /// </summary>
  public IServiceInfoProxy() : this(NativeCallbacks.new_IServiceInfoProxy(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }
  
}

}
