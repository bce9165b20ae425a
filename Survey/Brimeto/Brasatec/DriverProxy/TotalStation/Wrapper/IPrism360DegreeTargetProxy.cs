/*
 * Wraps a native 360-degree prism target as a subclass of IPrismWithSizeTargetProxy, adding
 * reading, setting and querying of its target lock mode. The base gets the upcast pointer, while
 * this class keeps its own pointer for the lock-mode calls, for equality and for deletion. Every
 * native call is followed by a check that rethrows an exception left pending by the native side,
 * discarding any value it returned.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  using System;
  using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using TotalStationBridge;

public class IPrism360DegreeTargetProxy : IPrismWithSizeTargetProxy {
  /// <summary>
  /// Pointer to the native object as this derived type. It is kept apart from the upcast pointer
  /// held by the base.
  /// </summary>
  private HandleRef swigCPtr;

  internal IPrism360DegreeTargetProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IPrism360DegreeTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef HandleOf(IPrism360DegreeTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrism360DegreeTargetProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through this type's own native delete function when owned. It clears the inherited
  /// ownership flag first, so the base class's Dispose that follows sees it already cleared.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IPrism360DegreeTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality is by native pointer identity, so two wrappers around the same native target are
  /// equal.
  /// </summary>
  public override bool Equals(Object obj) {
    IPrism360DegreeTargetProxy proxy = obj as IPrism360DegreeTargetProxy;
    if (obj == null)
      return false;
    else if (proxy != null && swigCPtr.Handle.ToInt64() == proxy.swigCPtr.Handle.ToInt64())
      return true;
    else
      return false;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit pointer to int, so distinct pointers can share a hash code.
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

  public virtual Prism360DegreeTargetLockModeProxy getTargetLockMode() {
    // The native value arrives as an int and is cast to the enum without a range check. A number
    // no member defines still comes through as that raw value.
    int ret = NativeCallbacks.IPrism360DegreeTargetProxy_getTargetLockMode(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (Prism360DegreeTargetLockModeProxy)ret;
  }

  public virtual void setTargetLockMode(Prism360DegreeTargetLockModeProxy targetlockMode) {
    // The enum is passed to native code as its underlying int.
    NativeCallbacks.IPrism360DegreeTargetProxy_setTargetLockMode(swigCPtr, (int)targetlockMode);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual Prism360DegreeTargetLockModeVector listSupportedTargetLockModes() {
    // The native result is wrapped with true as the ownership flag.
    Prism360DegreeTargetLockModeVector ret = new Prism360DegreeTargetLockModeVector(NativeCallbacks.IPrism360DegreeTargetProxy_listSupportedTargetLockModes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTargetLockModeSupported(Prism360DegreeTargetLockModeProxy targetLockMode) {
    // The mode is passed as its int value, so listSupportedTargetLockModes and this check can be
    // used before setTargetLockMode.
    bool ret = NativeCallbacks.IPrism360DegreeTargetProxy_isTargetLockModeSupported(swigCPtr, (int)targetLockMode);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}
}
