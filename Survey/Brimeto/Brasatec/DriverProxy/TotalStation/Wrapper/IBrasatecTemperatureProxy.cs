/*
 * Exposes a single temperature reading from a native interface as a double. The call goes through
 * NativeCallbacks with the held pointer, and any pending native exception is rethrown afterwards.
 * getBrasatecTemperature obtains a non-owning wrapper from a base-interface wrapper and returns
 * null when the native side yields a zero pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrasatecTemperatureProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  internal IBrasatecTemperatureProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecTemperatureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTemperatureHandleRef(IBrasatecTemperatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTemperatureProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Once the handle is zero, repeated Dispose calls only suppress finalization and call
    // base.Dispose again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecTemperatureProxy(swigCPtr);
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
    IBrasatecTemperatureProxy o = obj as IBrasatecTemperatureProxy;
    if (o == null)
      return false;
    return swigCPtr.Handle.Equals(o.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

  public virtual double getTemperature() {
    double ret = NativeCallbacks.IBrasatecTemperatureProxy_getTemperature(swigCPtr);
    // The reading is stored before this check, so a pending native exception takes precedence over
    // returning the value.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecTemperatureProxy getBrasatecTemperature(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecTemperatureProxy_getBrasatecTemperature(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // The wrapper is created with ownership cleared, so this class's Dispose never deletes the
    // native temperature object.
    IBrasatecTemperatureProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTemperatureProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
