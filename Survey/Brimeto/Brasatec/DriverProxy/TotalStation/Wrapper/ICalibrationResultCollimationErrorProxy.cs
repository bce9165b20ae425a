/*
 * Wraps a native calibration result that carries a collimation error. A generic calibration result
 * is converted to this type through the static getter, and getCollimationError then returns the
 * error as another wrapper. Both calls wrap non-zero pointers without taking ownership and return
 * null for a zero pointer, after rethrowing any pending native exception.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ICalibrationResultCollimationErrorProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy {
  private HandleRef swigCPtr;

  internal ICalibrationResultCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(TotalStationBridge.NativeCallbacks.ICalibrationResultCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ICalibrationResultCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultCollimationErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a later Dispose cannot delete the
          // same object twice.
          swigCMemOwn = false;
          TotalStationBridge.NativeCallbacks.delete_ICalibrationResultCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationResultCollimationErrorProxy) {
      IntPtr p	= (obj as ICalibrationResultCollimationErrorProxy).swigCPtr.Handle;
      // The handles are compared as 64-bit integers, so two distinct managed instances over the
      // same native object are equal.
      equal = (this.swigCPtr.Handle.ToInt64() == p.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ICollimationErrorProxy getCollimationError() {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.ICalibrationResultCollimationErrorProxy_getCollimationError(swigCPtr);
    // Passing false marks the returned error wrapper as not owning its native object.
    ICollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICollimationErrorProxy(cPtr, false);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ICalibrationResultCollimationErrorProxy getCalibrationResultCollimationError(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy iObj) {
    // The result's native pointer comes from the base class's getCPtr. Whatever the bridge returns
    // is wrapped as a non-owning ICalibrationResultCollimationErrorProxy, or becomes null when it
    // is zero.
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.ICalibrationResultCollimationErrorProxy_getCalibrationResultCollimationError(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy.getCPtr(iObj));
    ICalibrationResultCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationResultCollimationErrorProxy(cPtr, false);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
