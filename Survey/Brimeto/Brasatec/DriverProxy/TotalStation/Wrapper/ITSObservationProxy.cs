/*
 * Wraps a native observation handle so managed code can read its type, copy it, and get typed
 * views of it such as angle, distance, precision, accuracy, tilt and time. Each instance holds a
 * HandleRef to the native object and a flag saying whether it must release that object. Dispose,
 * or the finalizer, passes an owned handle to NativeMethods once and then zeroes it. Each query
 * method checks PendingException after its native call, so a native-side error is thrown as a
 * managed exception once that call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITSObservationProxy : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until a native
  /// call that receives it has returned. It is reset to zero on Dispose, after which Dispose skips
  /// all native work.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must release the native object. Dispose clears it before handing the
  /// pointer off, so a second Dispose cannot pass the same pointer again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose only zeroes the handle and leaves the native object alone.
  /// </summary>
  internal ITSObservationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITSObservationProxy obj) {
    // A null wrapper maps to a zero handle, so the static getters pass a null pointer through to
    // native code instead of throwing here.
    return ((obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
  }

  ~ITSObservationProxy() {
    // Takes the same release path as an explicit Dispose for a wrapper that was never disposed.
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance keeps an explicit Dispose and the finalizer, or two threads, from
    // both handing off the owned pointer.
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationBridge.NativeCallbacks.NativeMethods(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when the handle was already zero, so a disposed wrapper has no finalizer run
      // left.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null) return false;
    ITSObservationProxy another = obj as ITSObservationProxy;
    if (another == null) return false;
    // Equality follows the native pointer. Two wrappers over the same native object are equal even
    // if only one owns it, and two disposed wrappers, both zero, are also equal.
    return (this.swigCPtr.Handle == another.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    // Taken from the same pointer as Equals, so equal wrappers get equal hash codes.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual TSObservationTypeProxy getObservationType() {
    int ret = TotalStationBridge.NativeCallbacks.NativeMethods2(swigCPtr);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    // The native int is cast straight to the enum with no range check, so a value matching no
    // named member is returned unchanged.
    return (TSObservationTypeProxy)ret;
  }

  public virtual ITSObservationProxy clone() {
    // The copy is wrapped with ownership, so the caller must dispose it apart from this instance.
    // It is built before the pending-exception check, so if that check throws, the new wrapper is
    // left to its finalizer.
    ITSObservationProxy ret = new ITSObservationProxy(TotalStationBridge.NativeCallbacks.NativeMethods3(swigCPtr), true);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IAngleAccuracyObservationProxy getAngleAccuracyObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.NativeMethods4(ITSObservationProxy.GetCPtr(iObj));
    // A zero pointer yields null rather than a wrapper; otherwise the returned wrapper owns the
    // pointer and the caller must dispose it. The six getters below follow the same pattern with
    // their own native calls.
    IAngleAccuracyObservationProxy ret = (cPtr == System.IntPtr.Zero) ? null : new IAngleAccuracyObservationProxy(cPtr, true);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IAngleObservationProxy getAngleObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.CSharp_ITSObservationProxy_getAngleObservation(ITSObservationProxy.GetCPtr(iObj));
    IAngleObservationProxy ret = (cPtr == System.IntPtr.Zero) ? null : new IAngleObservationProxy(cPtr, true);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IAnglePrecisionObservationProxy getAnglePrecisionObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.CSharp_ITSObservationProxy_getAnglePrecisionObservation(ITSObservationProxy.GetCPtr(iObj));
    IAnglePrecisionObservationProxy ret = (cPtr == System.IntPtr.Zero) ? null : new IAnglePrecisionObservationProxy(cPtr, true);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IDistanceAccuracyObservationProxy getDistanceAccuracyObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.CSharp_ITSObservationProxy_getDistanceAccuracyObservation(ITSObservationProxy.GetCPtr(iObj));
    IDistanceAccuracyObservationProxy ret = (cPtr == System.IntPtr.Zero) ? null : new IDistanceAccuracyObservationProxy(cPtr, true);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IDistanceObservationProxy getDistanceObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.CSharp_ITSObservationProxy_getDistanceObservation(ITSObservationProxy.GetCPtr(iObj));
    IDistanceObservationProxy ret = (cPtr == System.IntPtr.Zero) ? null : new IDistanceObservationProxy(cPtr, true);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IDistancePrecisionObservationProxy getDistancePrecisionObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.CSharp_ITSObservationProxy_getDistancePrecisionObservation(ITSObservationProxy.GetCPtr(iObj));
    IDistancePrecisionObservationProxy ret = (cPtr == System.IntPtr.Zero) ? null : new IDistancePrecisionObservationProxy(cPtr, true);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITiltObservationProxy getTiltObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.CSharp_ITSObservationProxy_getTiltObservation(ITSObservationProxy.GetCPtr(iObj));
    ITiltObservationProxy ret = (cPtr == System.IntPtr.Zero) ? null : new ITiltObservationProxy(cPtr, true);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITimeObservationProxy getTimeObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = TotalStationBridge.NativeCallbacks.CSharp_ITSObservationProxy_getTimeObservation(ITSObservationProxy.GetCPtr(iObj));
    ITimeObservationProxy ret = (cPtr == System.IntPtr.Zero) ? null : new ITimeObservationProxy(cPtr, true);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
