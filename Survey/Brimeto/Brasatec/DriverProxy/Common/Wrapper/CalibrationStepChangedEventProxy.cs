/*
 * Wraps a native calibration-step event and exposes the step it carries. Dispose deletes the
 * native event only when this wrapper was created as its owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Tells a listener the calibration step that is now current.
/// </summary>
public class CalibrationStepChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CalibrationStepChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CalibrationStepChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationStepChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_CalibrationStepChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The step is wrapped without ownership, so disposing the returned wrapper never frees the
  /// native step. A zero pointer gives null, and each call builds a new wrapper around the pointer.
  /// </summary>
  public virtual ICalibrationStepProxy getStep() {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.CalibrationStepChangedEventProxy_getStep(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new ICalibrationStepProxy(cPtr, false);
  }

}

}
