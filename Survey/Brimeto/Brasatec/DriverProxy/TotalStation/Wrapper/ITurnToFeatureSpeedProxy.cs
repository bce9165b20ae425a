namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// Interface to total station with a set speed
/// </summary>
public class ITurnToFeatureSpeedProxy : ITurnToFeatureProxy {
  /// <summary>
  /// Pointer for this derived level, distinct from the base's upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Non-owning instances come from ITurnToFeatureProxy.getTurnToFeatureSpeed; only owning ones
  /// delete on Dispose.
  /// </summary>
  internal ITurnToFeatureSpeedProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITurnToFeatureSpeedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ITurnToFeatureSpeedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  

  ~ITurnToFeatureSpeedProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Flag cleared before the native delete so the chained base Dispose skips its own delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
  NativeCallbacks.delete_ITurnToFeatureSpeedProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base cleanup runs last and only zeroes the base handle.
      base.Dispose();
    }
  }
public override bool Equals(object obj) {
  return (obj as ITurnToFeatureSpeedProxy != null) && ((ITurnToFeatureSpeedProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
}
public override int GetHashCode() {
  return (int)swigCPtr.Handle.ToInt64();
}

  /// <summary>
  /// Get rotational speed in degrees/second
  /// </summary>
  /// <returns>
  /// Rotational speed
  /// </returns>
  public virtual double getSpeed() {
    double ret = NativeCallbacks.ITurnToFeatureSpeedProxy_getSpeed(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Set rotational speed in degrees/second
  /// </summary>
  /// <param name="speed">
  /// Rotational speed
  /// </param>
  public virtual void setSpeed(double speed) {
    // The value passes unchecked; any limit such as getMaximumSpeed is enforced natively and
    // reported by exception.
    NativeCallbacks.ITurnToFeatureSpeedProxy_setSpeed(swigCPtr, speed);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Get maximum rotational speed in degrees/second
  /// </summary>
  /// <returns>
  /// Maximum rotational speed in degrees/second
  /// </returns>
  public virtual double getMaximumSpeed() {
    double ret = NativeCallbacks.ITurnToFeatureSpeedProxy_getMaximumSpeed(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
