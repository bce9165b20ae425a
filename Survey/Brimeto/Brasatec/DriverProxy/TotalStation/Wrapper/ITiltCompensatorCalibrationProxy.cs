/*
 * Wraps a native tilt compensator calibration as a kind of calibration container. Each proxy keeps
 * its own native address, while its base receives the address returned by
 * ITiltCompensatorCalibrationProxy_SWIGUpcast. Dispose releases this level before it calls
 * base.Dispose. The static getTiltCompensatorCalibration turns a container proxy into this type
 * through a native lookup.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/**
 * 
 * < This class represents a proxy to the native ITiltCompensator calibration.
 */
public class ITiltCompensatorCalibrationProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base and this class each keep their own pointer value for the same native object.
  /// </summary>
  internal ITiltCompensatorCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITiltCompensatorCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getHandleRef(ITiltCompensatorCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltCompensatorCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITiltCompensatorCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ITiltCompensatorCalibrationProxy) {
      IntPtr address = ((ITiltCompensatorCalibrationProxy)obj).swigCPtr.Handle;
      equal = (((long)address) == ((long)swigCPtr.Handle));
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static ITiltCompensatorCalibrationProxy getTiltCompensatorCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = NativeCallbacks.getTiltCompensatorCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // A zero result gives null. A non-zero result is wrapped with ownership false, so this class's
    // Dispose skips the native delete.
    ITiltCompensatorCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltCompensatorCalibrationProxy(cPtr, false);
    // Checked after wrapping, so when a native exception is pending the new proxy is dropped and
    // the exception is thrown.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
