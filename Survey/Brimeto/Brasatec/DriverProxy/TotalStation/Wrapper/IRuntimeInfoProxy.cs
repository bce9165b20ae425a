/*
 * Wraps a native runtime-info object: it keeps its own handle to it, passes the upcast pointer to
 * the base, and frees the native object, if owned, at most once on Dispose or finalization.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// The instrument's runtime, in seconds.
/// </summary>
public class IRuntimeInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;

  internal IRuntimeInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IRuntimeInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IRuntimeInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRuntimeInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes, and the flag is cleared first, so a repeated Dispose
        // cannot free the object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IRuntimeInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
