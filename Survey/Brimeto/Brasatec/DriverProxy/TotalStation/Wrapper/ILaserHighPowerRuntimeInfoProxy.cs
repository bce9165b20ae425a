/*
 * Wraps a native laser high-power runtime record as a kind of ILongServiceInfo, adding only
 * lifetime handling, equality and hashing. It keeps its own native pointer and hands the upcast
 * pointer to the base. When it owns the object, Dispose deletes it through its own pointer, then
 * calls base Dispose with the ownership flag already cleared.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ILaserHighPowerRuntimeInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;
  internal ILaserHighPowerRuntimeInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.LaserHighPowerRuntimeInfoUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHighPowerRuntimeHandle(ILaserHighPowerRuntimeInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserHighPowerRuntimeInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteLaserHighPowerRuntimeInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserHighPowerRuntimeInfoProxy) {
      ILaserHighPowerRuntimeInfoProxy ptr = (ILaserHighPowerRuntimeInfoProxy)obj;
      // Only instances of this type can match, and only when their native addresses are equal.
      equal = (ptr.swigCPtr.Handle == swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
