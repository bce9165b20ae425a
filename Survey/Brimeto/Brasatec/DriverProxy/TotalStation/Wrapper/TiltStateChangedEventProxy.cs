/*
 * Wraps a native event that reports a new tilt state, held as a TiltStateProxy value. Ownership,
 * disposal and handle-based equality work as in the other event wrappers. The state crosses to
 * native code as its int value and comes back as an int cast to TiltStateProxy.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class TiltStateChangedEventProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native event. It is cleared first so deletion
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal TiltStateChangedEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(TiltStateChangedEventProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TiltStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::TotalStationBridge.NativeCallbacks.delete_TiltStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Compares native pointers, so two wrappers are equal only when they hold the same handle. Null
  /// or another type gives false.
  /// </summary>
  public override bool Equals(object obj) {
    bool equals = false;
    if (obj is TiltStateChangedEventProxy) {
      TiltStateChangedEventProxy other = (TiltStateChangedEventProxy)obj;
      equals = (swigCPtr.Handle == other.swigCPtr.Handle);
    }
    return equals;
  }

  public override int GetHashCode() {
    // Uses the handle, matching Equals. On 64-bit pointers the cast keeps only the low 32 bits.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The state is passed as its int value, and the new native event is owned by this wrapper.
  /// </summary>
  public TiltStateChangedEventProxy(TiltStateProxy state) : this(global::TotalStationBridge.NativeCallbacks.new_TiltStateChangedEventProxy((int)state), true) {
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
  }

  public TiltStateProxy getTiltState() {
    // The pending-exception check runs before the cast, so a failed native read throws instead of
    // returning a state.
    int ret = global::TotalStationBridge.NativeCallbacks.TiltStateChangedEventProxy_getTiltState(swigCPtr);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return (TiltStateProxy)ret;
  }

}

}
