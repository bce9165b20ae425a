namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// A TurnToFeature with a controllable servo-focus. This interface allows control of the servo-focus so that the edm of a total
/// station more precisely aligns with a reflector it is aimed at.
/// </summary>
public class ITurnToFeatureServoFocusProxy : ITurnToFeatureProxy {
  /// <summary>
  /// Derived-level pointer kept apart from the base pointer obtained via the upcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Ownership goes to the base field only, so one flag guards both levels against double deletion.
  /// </summary>
  internal ITurnToFeatureServoFocusProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITurnToFeatureServoFocusProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ITurnToFeatureServoFocusProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  

  ~ITurnToFeatureServoFocusProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Wrappers made by the base class casts never own, so they never reach this delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
  NativeCallbacks.delete_ITurnToFeatureServoFocusProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called inside the lock after this handle is cleared; the base finds ownership already
      // false.
      base.Dispose();
    }
  }
public override bool Equals(object obj) {
  return (obj as ITurnToFeatureServoFocusProxy != null) && ((ITurnToFeatureServoFocusProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
}
public override int GetHashCode() {
  return (int)swigCPtr.Handle.ToInt64();
}

  /// <summary>
  /// Get estimated distance to target
  /// </summary>
  /// <returns>
  /// Estimated slope distance to target in meters
  /// </returns>
  public virtual double getSlopeDistance() {
    // Value is read back from native state, in meters.
    double ret = NativeCallbacks.ITurnToFeatureServoFocusProxy_getSlopeDistance(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Set estimated distance to target
  /// </summary>
  /// <param name="slopeDistance">
  /// Estimated slope distance to target in meters
  /// </param>
  public virtual void setSlopeDistance(double slopeDistance) {
    // Errors from the driver, for example rejected values, surface as a thrown exception here, not
    // a return code.
    NativeCallbacks.ITurnToFeatureServoFocusProxy_setSlopeDistance(swigCPtr, slopeDistance);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
