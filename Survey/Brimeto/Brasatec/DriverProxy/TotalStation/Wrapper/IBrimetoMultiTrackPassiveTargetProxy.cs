/*
 * Wraps a native passive multi-track target under the advanced prism proxy base rather than the ID
 * one. It adds no calls and manages only pointer lifetime, native-address equality and handle
 * lookup for native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrimetoMultiTrackPassiveTargetProxy : IPrismAdvancedTargetProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by the upcast call, while swigCPtr keeps the pointer
  /// that was passed in.
  /// </summary>
  internal IBrimetoMultiTrackPassiveTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrimetoMultiTrackPassiveTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IBrimetoMultiTrackPassiveTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimetoMultiTrackPassiveTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrimetoMultiTrackPassiveTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    // Wrappers created separately around the same native address compare equal. An object of any
    // other type is never equal, even one at the same address.
    return obj is IBrimetoMultiTrackPassiveTargetProxy && ((IBrimetoMultiTrackPassiveTargetProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
