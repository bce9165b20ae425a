/*
 * Wraps a native long-range prism target and makes no native calls beyond deleting it. Each
 * instance is built from a raw pointer plus an ownership flag, and only an owning wrapper deletes
 * the native object when it is disposed or finalized.
 */
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPrismLongRangeTargetProxy : IPrismTargetProxy {
  private HandleRef swigCPtr;

  internal IPrismLongRangeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IPrismLongRangeTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetLongRangeTargetHandleRef(IPrismLongRangeTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismLongRangeTargetProxy() {
    // The finalizer reuses Dispose, so an owning wrapper that was never disposed still frees its
    // native object when it is collected.
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
            NativeCallbacks.delete_IPrismLongRangeTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrismLongRangeTargetProxy)
      equal = (((IPrismLongRangeTargetProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
