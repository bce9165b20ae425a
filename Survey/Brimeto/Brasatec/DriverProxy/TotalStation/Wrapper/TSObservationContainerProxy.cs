/*
 * Wraps a native observation container in a HandleRef so .NET code can create it empty, create it
 * from an observation vector, copy it and read its observations. Each native call goes through
 * NativeCallbacks. Native errors arrive as a pending exception in NativeCallbacks.PendingException
 * rather than being thrown, so every call is followed by a check that rethrows it. The native
 * object is freed once, by Dispose or the finalizer, and only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class TSObservationContainerProxy : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, which keeps the wrapper reachable while an interop
  /// call uses the pointer. Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must delete the native object. When false, the wrapper only borrows the
  /// pointer and never frees it.
  /// </summary>
  protected bool swigCMemOwn;

  internal TSObservationContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of failing
  /// on a null reference.
  /// </summary>
  internal static HandleRef GetHandle(TSObservationContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TSObservationContainerProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards make any later call,
  /// including the finalizer's, do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteObservationContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    TSObservationContainerProxy o = obj as TSObservationContainerProxy;
    if (o == null)
      return false;

    // Identity is the native address, so two wrappers around the same native object compare equal.
    return this.swigCPtr.Handle.ToInt64() == o.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the address, so on 64-bit two addresses that differ only above
    // bit 31 get the same hash.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public TSObservationContainerProxy(IObservationVector observations) : this(NativeCallbacks.CreateObservationContainerProxy(IObservationVector.HandleOf(observations)), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public TSObservationContainerProxy() : this(NativeCallbacks.CreateEmptyObservationContainerProxy(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public IObservationVector getObservations() {
    IObservationVector ret = new IObservationVector(NativeCallbacks.GetObservations(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// A null copyMe is passed to the native copy call as a zero handle.
  /// </summary>
  public TSObservationContainerProxy(TSObservationContainerProxy copyMe) : this(NativeCallbacks.CopyObservationContainerProxy(TSObservationContainerProxy.GetHandle(copyMe)), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }
}

}
