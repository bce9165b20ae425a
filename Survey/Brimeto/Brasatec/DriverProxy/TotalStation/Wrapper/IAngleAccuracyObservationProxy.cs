/*
 * Wraps a native angle-accuracy observation and exposes its horizontal and vertical angle accuracy
 * as doubles read through NativeCallbacks. The constructor passes an upcast pointer to the
 * ITSObservationProxy base and keeps the original pointer here, so base and derived hold separate
 * handles. Dispose deletes through this class's native delete when owned, then clears its handle
 * and calls base.Dispose. Equality and hashing follow the native address.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IAngleAccuracyObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer upcast to its own native type, while swigCPtr keeps the pointer
  /// typed for this class's calls.
  /// </summary>
  internal IAngleAccuracyObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IAngleAccuracyObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IAngleAccuracyObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAngleAccuracyObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is not declared here and comes from the base class. It is cleared before
        // base.Dispose runs.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IAngleAccuracyObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Wrappers are equal when they point at the same native address, so two distinct wrappers around
  /// one native object compare equal.
  /// </summary>
  public override bool Equals(object obj) {
      if (this == obj)
          return true;

      IAngleAccuracyObservationProxy x = obj as IAngleAccuracyObservationProxy;
      if ( x == null)
          return false;

      return swigCPtr.Handle.ToInt64() == x.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
      // The native address is truncated to int, so equal addresses give equal hashes, as Equals
      // requires.
      return ( int) swigCPtr.Handle.ToInt64();
  }

	public virtual double getHorizontalAngleAccuracy() {
    // The accuracy value comes straight from the native object, with any native error thrown by
    // the check that follows.
    double ret = NativeCallbacks.IAngleAccuracyObservationProxy_getHorizontalAngleAccuracy(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

	public virtual double getVerticalAngleAccuracy() {
    double ret = NativeCallbacks.IAngleAccuracyObservationProxy_getVerticalAngleAccuracy(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
