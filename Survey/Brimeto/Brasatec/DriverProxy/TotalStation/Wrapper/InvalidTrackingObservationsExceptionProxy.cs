/*
 * Wraps a native exception object that reports invalid tracking observations. It carries three
 * flags, tilt out of range, wrong target distance and target lost on measurement, along with the
 * message and error code passed to the base exception proxy. Its two public constructors create
 * native objects from field values or as a copy of another wrapper. Each flag getter reads its
 * value from the native object and rethrows any exception the native side left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  using System;
  using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using TotalStationBridge;

public class InvalidTrackingObservationsExceptionProxy : BrasatecExceptionProxy {
  private HandleRef swigCPtr;

  internal InvalidTrackingObservationsExceptionProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.InvalidTrackingObservationsExceptionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef HandleOf(InvalidTrackingObservationsExceptionProxy obj) {
    // The cast to object makes the null test a plain reference check, so no user-defined ==
    // operator can intervene.
    return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InvalidTrackingObservationsExceptionProxy() {
    Dispose();
  }

  /// <summary>
  /// The inherited ownership flag is cleared before the native delete, so the base class's Dispose
  /// that follows sees it already cleared.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_InvalidTrackingObservationsExceptionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equal only to another wrapper of this type holding the same native pointer. The object casts
  /// keep the null checks to reference comparisons.
  /// </summary>
  public override bool Equals(Object obj) {
    InvalidTrackingObservationsExceptionProxy proxy = obj as InvalidTrackingObservationsExceptionProxy;
    if (obj == null)
      return false;
    else if ((object)proxy != null && swigCPtr.Handle.ToInt64() == proxy.swigCPtr.Handle.ToInt64())
      return true;
    else
      return false;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit pointer to int for the hash.
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

  /// <summary>
  /// All five values go straight to the native constructor, and the new wrapper owns the native
  /// object it gets back.
  /// </summary>
  public InvalidTrackingObservationsExceptionProxy(bool isTiltOutOfRange, bool isWrongTargetDistance, bool isTargetLostOnMeasurement, string msg, int errorCode) : this(NativeCallbacks.new_InvalidTrackingObservationsExceptionProxy(isTiltOutOfRange, isWrongTargetDistance, isTargetLostOnMeasurement, msg, errorCode), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public bool isTiltOutOfRange() {
    bool ret = NativeCallbacks.InvalidTrackingObservationsExceptionProxy_isTiltOutOfRange(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public bool isWrongTargetDistance() {
    bool ret = NativeCallbacks.InvalidTrackingObservationsExceptionProxy_isWrongTargetDistance(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public bool isTargetLostOnMeasurement() {
    bool ret = NativeCallbacks.InvalidTrackingObservationsExceptionProxy_isTargetLostOnMeasurement(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// A null copyMe is sent to native code as a zero handle. The copy is a separate native object
  /// owned by the new wrapper.
  /// </summary>
  public InvalidTrackingObservationsExceptionProxy(InvalidTrackingObservationsExceptionProxy copyMe) : this(NativeCallbacks.new_InvalidTrackingObservationsExceptionProxy(InvalidTrackingObservationsExceptionProxy.HandleOf(copyMe)), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}
}
