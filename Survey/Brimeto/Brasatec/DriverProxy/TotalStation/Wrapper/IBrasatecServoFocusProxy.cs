/*
 * Wraps a native servo focus interface whose one operation sets the focus from a slope distance.
 * getBrasatecServoFocus turns a generic interface proxy into this wrapper, or into null.
 * SetFocusDistance then passes the stored native pointer and the distance through NativeCallbacks
 * and throws any exception the native side queued.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;

public class IBrasatecServoFocusProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// Within this class, only getBrasatecServoFocus creates instances, and it passes cMemoryOwn as
  /// false; when the flag is true, Dispose deletes the native object.
  /// </summary>
  internal IBrasatecServoFocusProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecServoFocusProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IBrasatecServoFocusProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecServoFocusProxy() {
    // The finalizer runs the same Dispose path, so an owning wrapper that was never disposed still
    // releases its native object when it is collected.
    Dispose();
  }

      public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecServoFocusProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      return obj is IBrasatecServoFocusProxy && swigCPtr.Handle.ToInt64() == ((IBrasatecServoFocusProxy) obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode(){
      return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void SetFocusDistance(double slopeDistance) {
    // The distance is sent unchanged, with no units or range applied here.
    NativeCallbacks.IBrasatecServoFocusProxy_SetFocusDistance(swigCPtr, slopeDistance);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecServoFocusProxy getBrasatecServoFocus(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecServoFocusProxy_getBrasatecServoFocus(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the native query gives null rather than a wrapper around a zero handle.
    IBrasatecServoFocusProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecServoFocusProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
