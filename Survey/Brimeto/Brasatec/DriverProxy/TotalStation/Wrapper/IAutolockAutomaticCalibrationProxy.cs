/*
 * Wraps the native autolock automatic calibration and provides a static getter that views a
 * generic calibration container as this type. The getter hands the container's native pointer to
 * the bridge and wraps a non-zero result without taking ownership. It rethrows any pending native
 * exception before returning.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IAutolockAutomaticCalibrationProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal IAutolockAutomaticCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TotalStationBridge.NativeCallbacks.IAutolockAutomaticCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IAutolockAutomaticCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAutolockAutomaticCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationBridge.NativeCallbacks.delete_IAutolockAutomaticCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IAutolockAutomaticCalibrationProxy) {
      IntPtr p	= (obj as IAutolockAutomaticCalibrationProxy).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == p.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static IAutolockAutomaticCalibrationProxy getAutolockAutomaticCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.IAutolockAutomaticCalibrationProxy_getAutolockAutomaticCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // A zero pointer from the native side yields null rather than a wrapper, so callers must check
    // the result. Passing false means the returned wrapper does not own the native object.
    IAutolockAutomaticCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAutolockAutomaticCalibrationProxy(cPtr, false);
    // The wrapper is built before this check, so when a native exception is pending the wrapper is
    // dropped and the exception propagates instead.
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
