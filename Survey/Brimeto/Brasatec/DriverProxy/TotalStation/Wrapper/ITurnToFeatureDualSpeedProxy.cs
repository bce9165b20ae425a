namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// Interface to total station with a speed for azimuth/Hz-angle rotation and a speed for vertical/V-angle rotation
/// </summary>
public class ITurnToFeatureDualSpeedProxy : ITurnToFeatureProxy {
  /// <summary>
  /// Separate from the base class's handle because the upcast pointer passed to the base may differ
  /// from this derived pointer; calls here use this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the same ownership flag, so whichever Dispose runs
  /// first clears the shared flag and native delete happens once.
  /// </summary>
  internal ITurnToFeatureDualSpeedProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITurnToFeatureDualSpeedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ITurnToFeatureDualSpeedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  

  /// <summary>
  /// Finalizer path; Dispose suppresses further finalization, so an explicit Dispose followed by
  /// collection does not delete twice.
  /// </summary>
  ~ITurnToFeatureDualSpeedProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; wrappers returned by the base's static casts are created
        // with ownership false and just drop the handle.
        if (swigCMemOwn) {
          // Cleared before the native delete so the base Dispose, called below, sees false and
          // does not delete the same object again.
          swigCMemOwn = false;
  NativeCallbacks.delete_ITurnToFeatureDualSpeedProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this level is released so the base only clears its own handle; its delete is
      // skipped because ownership is already false.
      base.Dispose();
    }
  }
/// <summary>
/// Equality is identity of the native object, so two wrappers over the same pointer compare equal.
/// </summary>
public override bool Equals(object obj) {
  return (obj as ITurnToFeatureDualSpeedProxy != null) && ((ITurnToFeatureDualSpeedProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
}
public override int GetHashCode() {
  // On 64-bit the pointer is truncated to 32 bits; distinct objects may share a hash, which is
  // fine since Equals compares the full handle.
  return (int)swigCPtr.Handle.ToInt64();
}

  /// <summary>
  /// Get rotational speed of vertical/V-angle of rotation in degrees/second
  /// </summary>
  /// <returns>
  /// Speed for vertical/V-angle rotation
  /// </returns>
  public virtual double getVerticalAngleSpeed() {
    double ret = NativeCallbacks.ITurnToFeatureDualSpeedProxy_getVerticalAngleSpeed(swigCPtr);
    // Native errors are parked rather than thrown across the boundary; checking after every call
    // surfaces them here, otherwise they would leak into a later call.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Set rotational speed of vertical/V-angle of rotation in degrees/second
  /// </summary>
  public virtual void setVerticalAngleSpeed(double verticalAngleSpeed) {
    NativeCallbacks.ITurnToFeatureDualSpeedProxy_setVerticalAngleSpeed(swigCPtr, verticalAngleSpeed);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Get rotational speed of horizontal/Hz-angle of rotation in degrees/second
  /// </summary>
  /// <returns>
  /// Speed for horizontal/Hz-angle rotation
  /// </returns>
  public virtual double getHorizontalAngleSpeed() {
    double ret = NativeCallbacks.ITurnToFeatureDualSpeedProxy_getHorizontalAngleSpeed(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Set rotational speed of horizontal/Hz-angle of rotation in degrees/second
  /// </summary>
  public virtual void setHorizontalAngleSpeed(double horizontalAngleSpeed) {
    NativeCallbacks.ITurnToFeatureDualSpeedProxy_setHorizontalAngleSpeed(swigCPtr, horizontalAngleSpeed);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Get maximum possible movement speed for individual angles
  /// </summary>
  /// <returns>
  /// Maximum speed in degrees/second that an angle can move
  /// </returns>
  public virtual double getMaximumSpeed() {
    double ret = NativeCallbacks.ITurnToFeatureDualSpeedProxy_getMaximumSpeed(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
