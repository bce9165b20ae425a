/*
 * Holds a handle to a native runtime-left object and passes the upcast pointer to the base. It
 * releases the native object when Dispose is called or when the finalizer runs.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// The runtime left until the instrument's next service, in hours.
/// </summary>
public class IRuntimeLeftInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;

  internal IRuntimeLeftInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IRuntimeLeftInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IRuntimeLeftInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRuntimeLeftInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zeroed handle marks a wrapper that is already disposed, so later calls skip the delete
      // and only suppress finalization and run the base Dispose again.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IRuntimeLeftInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
