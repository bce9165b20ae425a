/*
 * Wraps a native rectangle behind a managed handle, sending construction, deletion and every X, Y,
 * Width and Height read or write to NativeCallbacks. After each native call the code checks
 * NativeCallbacks.PendingException, so an error raised on the native side is thrown here as a
 * managed exception. The native object is deleted at most once, by Dispose or the finalizer, and
 * only when this proxy owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class RectangleProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this proxy must delete the native rectangle. The public constructors set it; the
  /// internal one lets a caller wrap a pointer it keeps owning.
  /// </summary>
  protected bool swigCMemOwn;

  internal RectangleProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(RectangleProxy obj) {
    // A null proxy maps to a zero handle, so callers can pass null without dereferencing it here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RectangleProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call and the handle is zeroed after it, so a
          // second Dispose, or the finalizer after an explicit Dispose, cannot delete the same
          // native object twice.
          swigCMemOwn = false;
          NativeCallbacks.DeleteRectangleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so the finalizer never runs after any
      // Dispose call.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is RectangleProxy) {
      RectangleProxy p = (RectangleProxy)obj;
      equal = (p.swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // Equal handles give equal hashes, which matches Equals. On 64-bit pointers only the low 32
    // bits survive the cast.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public RectangleProxy() : this(NativeCallbacks.NewRectangleProxy(), true) {
    // this(...) stores the pointer and ownership before this check runs. If the check throws, the
    // half-built proxy still owns the native object, and its finalizer will delete it.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public RectangleProxy(int x, int y, int width, int height) : this(NativeCallbacks.NewRectangleProxy(x, y, width, height), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public int X {
    set {
      NativeCallbacks.SetRectangleProxyX(swigCPtr, value);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    } 
    get {
      int ret = NativeCallbacks.GetRectangleProxyX(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    } 
  }

  public int Y {
    set {
      NativeCallbacks.SetRectangleProxyY(swigCPtr, value);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    } 
    get {
      int ret = NativeCallbacks.GetRectangleProxyY(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    } 
  }

  public int Width {
    set {
      NativeCallbacks.SetRectangleProxyWidth(swigCPtr, value);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    } 
    get {
      int ret = NativeCallbacks.GetRectangleProxyWidth(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    } 
  }

  public int Height {
    set {
      NativeCallbacks.SetRectangleProxyHeight(swigCPtr, value);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    } 
    get {
      int ret = NativeCallbacks.GetRectangleProxyHeight(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    } 
  }

}
}
