/*
 * Wraps a native measurement-state-changed event object behind a handle, exposing its state value
 * and freeing the native object when disposed or finalized. The public constructor creates a
 * native object that the wrapper owns, while the internal constructor adopts an existing pointer
 * with whatever ownership the caller passes. Each native call is followed by a check that rethrows
 * any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class MeasurementStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef GetCPtr(MeasurementStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; wrapping this in the HandleRef
  /// keeps the wrapper alive until a native call that uses the handle returns.
  /// </summary>
  internal MeasurementStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~MeasurementStateChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the owner flag before the delete and zeroing the handle afterwards make a second
  /// call, such as the finalizer's after an explicit Dispose, do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if ( swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_MeasurementStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    MeasurementStateChangedEventProxy other = obj as MeasurementStateChangedEventProxy;
    return (other != null) && (this.swigCPtr.Handle == other.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The state is passed as its int value, and the new native object is owned by this wrapper.
  /// </summary>
  public MeasurementStateChangedEventProxy(MeasurementStateProxy measurementstate) : this(NativeCallbacks.new_MeasurementStateChangedEventProxy((int)measurementstate), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public MeasurementStateProxy getMeasurementState() {
    int ret = NativeCallbacks.MeasurementStateChangedEventProxy_getMeasurementState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (MeasurementStateProxy)ret;
  }
}

}
