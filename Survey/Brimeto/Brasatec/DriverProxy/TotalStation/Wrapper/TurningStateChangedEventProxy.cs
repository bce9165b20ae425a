/*
 * Wraps a native turning-state-changed event in a HandleRef. The event is created from a
 * TurningStateProxy value and read back through getTurningState. The state crosses the native
 * boundary as an int, and each native call is followed by a check that rethrows any exception the
 * native side left pending. Dispose and the finalizer free the native object once, and only when
 * this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class TurningStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TurningStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(TurningStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TurningStateChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// The first call deletes the native object if owned and zeroes the handle. Later calls find a
  /// zero handle and skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteTurningStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    TurningStateChangedEventProxy o = obj as TurningStateChangedEventProxy;
    if (o == null)
      return false;

    return this.swigCPtr.Handle.ToInt64() == o.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum is cast to int for the native call, and getTurningState casts the returned int back.
  /// Both sides must therefore agree on the numbering of TurningStateProxy.
  /// </summary>
  public TurningStateChangedEventProxy(TurningStateProxy turningState) : this(NativeCallbacks.CreateTurningStateChangedEventProxy((int)turningState), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public TurningStateProxy getTurningState() {
    int ret = NativeCallbacks.GetTurningState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (TurningStateProxy)ret;
  }
}

}
