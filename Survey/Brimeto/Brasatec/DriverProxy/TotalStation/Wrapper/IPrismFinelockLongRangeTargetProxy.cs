/*
 * Wraps a native long-range finelock prism target and adds no native calls of its own beyond
 * lifetime and identity handling. The constructor gives the base wrapper an upcast pointer and
 * keeps the derived pointer here, so each level releases its own view of the same object.
 */
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPrismFinelockLongRangeTargetProxy : IPrismFinelockTargetProxy {
  private HandleRef swigCPtr;

  internal IPrismFinelockLongRangeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IPrismFinelockLongRangeTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetFinelockLongRangeTargetHandleRef(IPrismFinelockLongRangeTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismFinelockLongRangeTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
            NativeCallbacks.delete_IPrismFinelockLongRangeTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // IPrismFinelockTargetProxy.Dispose then finds the ownership flag already false, so it skips
      // its own delete and only zeroes its handle.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrismFinelockLongRangeTargetProxy)
      equal = (((IPrismFinelockLongRangeTargetProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
