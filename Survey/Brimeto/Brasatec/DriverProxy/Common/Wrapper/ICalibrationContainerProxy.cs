/*
 * Wraps a native calibration object in a managed handle, and each method passes swigCPtr to a
 * matching entry of BrimetoBrasatecCommonPINVOKE. getType and getSteps read the calibration's kind
 * and its steps, and runCalibrationBlocking starts the run. Step changes reach managed code
 * through listeners added and removed with the two listener methods. Dispose deletes the native
 * object only when this proxy owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native calibration: its kind, its steps and the run that goes through them.
/// </summary>
public class ICalibrationContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICalibrationContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationContainerProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock on this object keeps the finalizer and an explicit call from both deleting the native
  /// object. Ownership is cleared before the delete and the handle is zeroed after it, so a second
  /// call does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_ICalibrationContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual CalibrationTypeProxy getType() {
    return (CalibrationTypeProxy)BrimetoBrasatecCommonPINVOKE.ICalibrationContainerProxy_getType(swigCPtr);
  }

  /// <summary>
  /// The vector is built with ownership set, so disposing it, or its finalizer, frees the native
  /// list.
  /// </summary>
  public virtual ICalibrationStepVector getSteps() {
    return new ICalibrationStepVector(BrimetoBrasatecCommonPINVOKE.ICalibrationContainerProxy_getSteps(swigCPtr), true);
  }

  public virtual void runCalibrationBlocking() {
    BrimetoBrasatecCommonPINVOKE.ICalibrationContainerProxy_runCalibrationBlocking(swigCPtr);
  }

  /// <summary>
  /// getCPtr turns a null listener into a zero pointer for native code.
  /// </summary>
  public virtual void addCalibrationStepChangedListener(ICalibrationStepChangedListenerProxy listener) {
    BrimetoBrasatecCommonPINVOKE.ICalibrationContainerProxy_addCalibrationStepChangedListener(swigCPtr, ICalibrationStepChangedListenerProxy.getCPtr(listener));
  }

  public virtual void removeCalibrationStepChangedListener(ICalibrationStepChangedListenerProxy listener) {
    BrimetoBrasatecCommonPINVOKE.ICalibrationContainerProxy_removeCalibrationStepChangedListener(swigCPtr, ICalibrationStepChangedListenerProxy.getCPtr(listener));
  }

}

}
