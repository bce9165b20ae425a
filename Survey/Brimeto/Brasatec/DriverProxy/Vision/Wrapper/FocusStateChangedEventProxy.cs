/*
 * Wraps a native focus-state-changed event object that carries one FocusStateProxy value. The
 * constructor passes the state to native code as an int, and getState casts the native result back
 * to the enum. Each native call is followed by a check of the pending exception store. Equality
 * and hashing use the native pointer, so two wrappers of one native object are equal.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class FocusStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native event on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal FocusStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(FocusStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FocusStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared first so the native event is deleted at most once.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_FocusStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is FocusStateChangedEventProxy) {
      FocusStateChangedEventProxy that = (FocusStateChangedEventProxy)obj;
      // Compares native addresses, so different wrappers of the same native object are equal, and
      // two disposed wrappers, both holding zero, are equal too.
      equal = (this.swigCPtr.Handle.ToInt64() == that.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int; equal handles still give equal hashes, as Equals
    // requires.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum travels to native code as its int value; the new wrapper owns the native object.
  /// </summary>
  public FocusStateChangedEventProxy(FocusStateProxy state) : this(VisionNativeMethods.CSharp_new_FocusStateChangedEventProxy((int)state), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public FocusStateProxy getState() {
    FocusStateProxy ret = (FocusStateProxy)VisionNativeMethods.CSharp_FocusStateChangedEventProxy_getState(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
