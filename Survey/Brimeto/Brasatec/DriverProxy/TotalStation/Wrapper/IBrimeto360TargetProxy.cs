/*
 * Wraps a native target object and exposes its check-id mode. Every getter or setter call passes
 * the stored handle to a native function, then rethrows any exception the native side queued
 * before using the result. Disposal, equality and hashing follow the same owned-address pattern as
 * the other target wrappers, and the base IPrismIdTargetProxy gets an upcast address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrimeto360TargetProxy : IPrismIdTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimeto360TargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrimeto360TargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTargetHandle(IBrimeto360TargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimeto360TargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletion runs only while the wrapper owns the native object, and the zeroed handle
          // below makes later calls skip it.
          NativeCallbacks.delete_IBrimeto360TargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrimeto360TargetProxy o = obj as IBrimeto360TargetProxy;
    if(o == null) {
      return false;
    } else {
      return (this.swigCPtr.Handle == ((IBrimeto360TargetProxy)o).swigCPtr.Handle);
    }
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual Brimeto360CheckIdModeProxy getCheckIdMode() {
    int ret = NativeCallbacks.IBrimeto360TargetProxy_getCheckIdMode(swigCPtr);
    // Native errors are not returned directly; they wait in PendingException and are thrown here
    // before the int is turned into a mode.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The native int is cast straight to the enum, so a value with no named member still comes
    // back as that number.
    return (Brimeto360CheckIdModeProxy)ret;
  }

  public virtual void setCheckIdMode(Brimeto360CheckIdModeProxy idMode) {
    NativeCallbacks.IBrimeto360TargetProxy_setCheckIdMode(swigCPtr, (int)idMode);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual Brimeto360CheckIdModeVector listSupportedCheckIdModes() {
    // The true flag gives the new vector wrapper ownership of the native list, so disposing it is
    // the caller's job.
    Brimeto360CheckIdModeVector ret = new Brimeto360CheckIdModeVector(NativeCallbacks.IBrimeto360TargetProxy_listSupportedCheckIdModes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isCheckIdModeSupported(Brimeto360CheckIdModeProxy checkIdMode) {
    bool ret = NativeCallbacks.IBrimeto360TargetProxy_isCheckIdModeSupported(swigCPtr, (int)checkIdMode);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
