/*
 * Wraps a native active-track 360 target object for managed code. The base class gets the upcast
 * pointer and this class keeps the original in swigCPtr. The wrapper lives until Dispose or
 * finalization, which deletes the native object only while this wrapper owns it. Equality and
 * hashing both follow the native address.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrimetoActiveTrack360TargetProxy : IPrismIdTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimetoActiveTrack360TargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrimetoActiveTrack360TargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IBrimetoActiveTrack360TargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimetoActiveTrack360TargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The inherited ownership flag is cleared before the delete call, so a repeated Dispose, or
    // the base.Dispose that follows, finds it already false. The handle is zeroed whether or not
    // the memory was owned.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrimetoActiveTrack360TargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    return obj is IBrimetoActiveTrack360TargetProxy && ((IBrimetoActiveTrack360TargetProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
