/*
 * Wraps a native tilt compensator that can be switched on and off. getEnabled and setEnabled pass
 * the held pointer to NativeCallbacks and then rethrow any exception the native side left pending.
 * Wrappers are obtained through getBrasatecTiltCompensator from a base-interface wrapper. The
 * compensator-specific pointer is kept alongside the upcast pointer that is given to the base
 * class.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrasatecTiltCompensatorProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base class, while swigCPtr keeps the original pointer for the
  /// compensator calls.
  /// </summary>
  internal IBrasatecTiltCompensatorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecTiltCompensatorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTiltCompensatorHandleRef(IBrasatecTiltCompensatorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTiltCompensatorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only a wrapper that owns its native object deletes it; wrappers created by
        // getBrasatecTiltCompensator never do.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteTiltCompensatorProxy(swigCPtr);
        }
        // Zeroing the handle turns later Dispose calls, such as the finalizer's, into no-ops for
        // the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (this == obj)
      return true;
    IBrasatecTiltCompensatorProxy o = obj as IBrasatecTiltCompensatorProxy;
    if (o == null)
      return false;
    // Equality compares native addresses, so wrappers from separate getBrasatecTiltCompensator
    // calls are equal whenever the native side hands back the same pointer.
    return swigCPtr.Handle.Equals(o.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

  public virtual bool getEnabled() {
    bool ret = NativeCallbacks.IBrasatecTiltCompensatorProxy_getEnabled(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setEnabled(bool enabled) {
    NativeCallbacks.SetTiltCompensatorEnabled(swigCPtr, enabled);
    // A failure in the native setter surfaces as the pending exception thrown here, after the call
    // has returned.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecTiltCompensatorProxy getBrasatecTiltCompensator(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecTiltCompensatorProxy_getBrasatecTiltCompensator(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecTiltCompensatorProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTiltCompensatorProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
