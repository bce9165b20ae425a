/*
 * Wraps a native finelock prism target and serves as the base of the long-range finelock wrapper,
 * adding only lifetime and identity handling over IPrismTargetProxy.
 */
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPrismFinelockTargetProxy : IPrismTargetProxy {
  private HandleRef swigCPtr;

  internal IPrismFinelockTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IPrismFinelockTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetFinelockTargetHandleRef(IPrismFinelockTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismFinelockTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
            NativeCallbacks.delete_IPrismFinelockTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppression sits outside the handle check, so finalization is cancelled even when the
      // handle was already zero.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // A null or non-finelock argument yields false; otherwise two wrappers are equal when they
    // hold the same native address, even if they were created separately.
    if (obj is IPrismFinelockTargetProxy)
      equal = (((IPrismFinelockTargetProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
