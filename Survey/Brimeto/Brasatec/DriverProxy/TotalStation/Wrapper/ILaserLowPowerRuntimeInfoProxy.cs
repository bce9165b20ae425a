/*
 * Wraps a native laser low-power runtime record as an ILongServiceInfo, with no members of its own
 * beyond disposal, equality and hashing. The base receives the upcast pointer, while this class
 * holds the derived one. An owning instance deletes through the derived pointer and clears the
 * shared ownership flag before passing control to base Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ILaserLowPowerRuntimeInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;
  internal ILaserLowPowerRuntimeInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.LaserLowPowerRuntimeInfoUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetLowPowerRuntimeHandle(ILaserLowPowerRuntimeInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserLowPowerRuntimeInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteLaserLowPowerRuntimeInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserLowPowerRuntimeInfoProxy) {
      ILaserLowPowerRuntimeInfoProxy ptr = (ILaserLowPowerRuntimeInfoProxy)obj;
      // Equality needs both the same type and the same derived native address.
      equal = (ptr.swigCPtr.Handle == swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
