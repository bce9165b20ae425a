/*
 * Wraps a native point with integer X and Y coordinates. Both properties read or write the native
 * fields directly on each access, so nothing is cached on the managed side. Instances made with a
 * public constructor own their native point and delete it on Dispose or finalization, while
 * internally adopted pointers are deleted only when marked as owned. Equality and hashing use the
 * native address instead of the coordinates.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class PointProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef GetCPtr(PointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal PointProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~PointProxy() {
    Dispose();
  }

  /// <summary>
  /// Owned native memory is deleted once; zeroing the handle makes repeated calls, including the
  /// finalizer's, return without touching native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if ( swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_PointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address, even if their coordinates would
  /// also match another point.
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    PointProxy other = obj as PointProxy;
    return (other != null) && (this.swigCPtr.Handle == other.swigCPtr.Handle);
  }

  /// <summary>
  /// The 64-bit address is cast to int, keeping only its low 32 bits, so an address of 4294967312
  /// hashes to 16.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Each constructor calls a different native overload and takes ownership of the point it
  /// returns.
  /// </summary>
  public PointProxy() : this(NativeCallbacks.new_PointProxy__SWIG_0(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public PointProxy(int x, int y) : this(NativeCallbacks.new_PointProxy__SWIG_1(x, y), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// The setter writes straight into the native point and throws any exception the native side left
  /// pending.
  /// </summary>
  public int X {
    set {
      NativeCallbacks.PointProxy_X_set(swigCPtr, value);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    } 
    get {
      int ret = NativeCallbacks.PointProxy_X_get(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    } 
  }

  public int Y {
    set {
      NativeCallbacks.PointProxy_Y_set(swigCPtr, value);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    } 
    get {
      int ret = NativeCallbacks.PointProxy_Y_get(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    } 
  }
}

}
