/*
 * Wraps a native laser needs-service record as an IBoolServiceInfo, adding only disposal, equality
 * and hashing. It stores the derived pointer itself and hands the upcast pointer to the base
 * constructor. Dispose deletes through the derived pointer when this instance owns the object,
 * then clears the ownership flag before base Dispose runs.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ILaserNeedsServiceInfoProxy : IBoolServiceInfo {
  private HandleRef swigCPtr;
  internal ILaserNeedsServiceInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.LaserNeedsServiceInfoUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNeedsServiceHandle(ILaserNeedsServiceInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserNeedsServiceInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteLaserNeedsServiceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserNeedsServiceInfoProxy) {
      ILaserNeedsServiceInfoProxy ptr = (ILaserNeedsServiceInfoProxy)obj;
      // Matches only another instance of this type that wraps the same native address.
      equal = (ptr.swigCPtr.Handle == swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
