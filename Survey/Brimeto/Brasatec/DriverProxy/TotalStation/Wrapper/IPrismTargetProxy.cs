/*
 * Wraps a native prism target and forms the common base of the advanced, finelock and long-range
 * target wrappers, passing its own upcast pointer on to ITargetProxy.
 */
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPrismTargetProxy : ITargetProxy {
  private HandleRef swigCPtr;

  internal IPrismTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IPrismTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTargetHandleRef(IPrismTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock makes the handle check, the flag clear and the delete one step, so two Dispose
    // calls on different threads cannot both delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
            NativeCallbacks.delete_IPrismTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrismTargetProxy)
      equal = (((IPrismTargetProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
