/*
 * Wraps the native autolock calibration, which is reached from a generic calibration container
 * through the static getter. The getter returns a non-owning wrapper, or null when the native
 * lookup yields a zero pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IAutolockCalibrationProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal IAutolockCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TotalStationBridge.NativeCallbacks.IAutolockCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties this wrapper to the pointer, so the wrapper stays reachable for the length of
    // each native call made with swigCPtr.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IAutolockCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAutolockCalibrationProxy() {
    // Finalization routes through Dispose, which calls GC.SuppressFinalize, so an object that was
    // disposed explicitly is not finalized again.
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationBridge.NativeCallbacks.delete_IAutolockCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Only another IAutolockCalibrationProxy can be equal, and only when both hold the same native
    // address. Null or any other type gives false.
    if (obj is IAutolockCalibrationProxy) {
      IntPtr p	= (obj as IAutolockCalibrationProxy).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == p.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static IAutolockCalibrationProxy getAutolockCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.IAutolockCalibrationProxy_getAutolockCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    IAutolockCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAutolockCalibrationProxy(cPtr, false);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
