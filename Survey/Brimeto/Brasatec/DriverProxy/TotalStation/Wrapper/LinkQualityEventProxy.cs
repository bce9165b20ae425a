/*
 * Wraps a native link-quality event that carries one integer quality: the event is created through
 * NativeCallbacks and read back with getQuality. Ownership, disposal, equality and hashing use the
 * same handle-based scheme as the other wrappers. The wrapper deletes the native object only when
 * it owns it, and two wrappers are equal when they hold the same native address.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class LinkQualityEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LinkQualityEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LinkQualityEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LinkQualityEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.delete_MLinkQualityEvent(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is LinkQualityEventProxy) {
      LinkQualityEventProxy that = (LinkQualityEventProxy)obj;
      equal = (this.swigCPtr.Handle.ToInt64() == that.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public LinkQualityEventProxy(int quality) : this(NativeCallbacks.new_MLinkQualityEvent__SWIG_0(quality), true) {
    if (!NativeCallbacks.PendingException.IsExceptionPending) return;
    throw NativeCallbacks.PendingException.TakePendingException();
  }

  public int getQuality() {
    // A queued native exception is thrown here in place of returning the value, so a caller never
    // receives a quality read from a failed native call.
    int ret = NativeCallbacks.MLinkQualityEvent_getQuality(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
}
}
