/*
 * Wraps a native level-tilt object behind a managed handle: each constructor asks NativeCallbacks
 * to create the native object and keeps the returned pointer with ownership, and every accessor
 * passes that handle to a native getter or setter. After each native call the code checks
 * NativeCallbacks.PendingException and throws any exception the native side queued, so a native
 * failure shows up as a managed exception on the call that caused it. Dispose frees the native
 * object once and clears the handle, whether it is called directly or from the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class LevelTiltProxy : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable for as long as a
  /// native call is using the pointer; it becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so a
  /// second Dispose or the finalizer cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal LevelTiltProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LevelTiltProxy obj) {
    // A null wrapper maps to a zero handle, and the copy constructor passes that zero handle on
    // when its source is null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LevelTiltProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.delete_MLevelTilt(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is LevelTiltProxy) {
      LevelTiltProxy that = (LevelTiltProxy)obj;
      // Equality means the same native address, not the same tilt values; every disposed wrapper
      // holds a zero handle, so disposed wrappers compare equal to each other.
      equal = (this.swigCPtr.Handle.ToInt64() == that.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to 32 bits, so distinct pointers can share a hash code, but
    // equal wrappers always hash alike.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The chained constructor runs first, so the native object already exists and is owned by the
  /// time the pending-exception check throws.
  /// </summary>
  public LevelTiltProxy(TiltStateProxy state, double trunnion, double sighting) : this(NativeCallbacks.new_MLevelTilt__SWIG_0((int)state, trunnion, sighting), true) {
    if (!NativeCallbacks.PendingException.IsExceptionPending) return;
    throw NativeCallbacks.PendingException.TakePendingException();
  }

  public TiltStateProxy getTiltState() {
    int ret = NativeCallbacks.MLevelTilt_getTiltState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (TiltStateProxy)ret;
  }

  public void setTiltState(TiltStateProxy tiltState) {
    NativeCallbacks.MLevelTilt_setTiltState(swigCPtr, (int)tiltState);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public double getTrunnion() {
    double ret = NativeCallbacks.MLevelTilt_getTrunnion(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public void setTrunnion(double trunnion) {
    NativeCallbacks.MLevelTilt_setTrunnion(swigCPtr, trunnion);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public double getSighting() {
    double ret = NativeCallbacks.MLevelTilt_getSighting(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public void setSighting(double sighting) {
    NativeCallbacks.MLevelTilt_setSighting(swigCPtr, sighting);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public LevelTiltProxy() : this(NativeCallbacks.new_MLevelTilt__SWIG_1(), true) {
    if (!NativeCallbacks.PendingException.IsExceptionPending) return;
    throw NativeCallbacks.PendingException.TakePendingException();
  }

  public LevelTiltProxy(LevelTiltProxy copyMe) : this(NativeCallbacks.new_MLevelTilt__SWIG_2(GetCPtr(copyMe)), true) {
    if (!NativeCallbacks.PendingException.IsExceptionPending) return;
    throw NativeCallbacks.PendingException.TakePendingException();
  }
}
}
