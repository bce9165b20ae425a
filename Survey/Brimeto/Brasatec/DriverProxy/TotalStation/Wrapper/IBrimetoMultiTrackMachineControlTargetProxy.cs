/*
 * Wraps a native machine-control multi-track target, adding no calls beyond its base. Construction
 * records the pointer, and GetHandle hands it to native calls. Dispose releases the native object
 * once and then chains to the base, and the finalizer reaches the same path if Dispose was never
 * called.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrimetoMultiTrackMachineControlTargetProxy : IPrismIdTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimetoMultiTrackMachineControlTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrimetoMultiTrackMachineControlTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IBrimetoMultiTrackMachineControlTargetProxy obj) {
    // A null wrapper yields a zero handle, so the native side receives a null pointer instead of
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimetoMultiTrackMachineControlTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrimetoMultiTrackMachineControlTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    return obj is IBrimetoMultiTrackMachineControlTargetProxy && ((IBrimetoMultiTrackMachineControlTargetProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // The 64-bit address is cast to int, which in the default unchecked context keeps only the low
    // 32 bits. An address of 0x100000010 hashes to 16, and equal wrappers still get equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
