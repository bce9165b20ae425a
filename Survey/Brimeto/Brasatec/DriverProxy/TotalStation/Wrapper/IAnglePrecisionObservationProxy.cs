/*
 * Exposes the horizontal and vertical angle precision of a native observation as doubles. Each
 * value is read by one native call followed by a check for a pending native exception.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IAnglePrecisionObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal IAnglePrecisionObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TotalStationBridge.NativeCallbacks.IAnglePrecisionObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IAnglePrecisionObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAnglePrecisionObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock and the clearing of swigCPtr make a second call skip the native delete. swigCMemOwn
    // is set false before the delete, so ownership is given up only once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationBridge.NativeCallbacks.delete_IAnglePrecisionObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IAnglePrecisionObservationProxy) {
      IntPtr p	= (obj as IAnglePrecisionObservationProxy).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == p.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the handle survive the cast, so distinct pointers can share a hash
    // code. Equals still compares the full 64-bit values.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalAnglePrecision() {
    double ret = TotalStationBridge.NativeCallbacks.IAnglePrecisionObservationProxy_getHorizontalAnglePrecision(swigCPtr);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAnglePrecision() {
    double ret = TotalStationBridge.NativeCallbacks.IAnglePrecisionObservationProxy_getVerticalAnglePrecision(swigCPtr);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
