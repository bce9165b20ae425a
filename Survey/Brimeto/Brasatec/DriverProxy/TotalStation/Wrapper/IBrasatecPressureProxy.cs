/*
 * Wraps a native pressure interface so managed code can read one pressure value from it.
 * getBrasatecPressure gets an instance by asking the native side for this interface on a generic
 * interface proxy. Each call passes the stored native pointer through NativeCallbacks, then
 * rethrows any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;

public class IBrasatecPressureProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer for its own view, while this class keeps the original
  /// pointer; HandleRef keeps the wrapper reachable for the length of each native call.
  /// </summary>
  internal IBrasatecPressureProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecPressureProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IBrasatecPressureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecPressureProxy() {
    Dispose();
  }

      public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The native delete happens only when this wrapper owns the object; the handle is zeroed
        // either way before the base class disposes its own view.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecPressureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      return obj is IBrasatecPressureProxy && swigCPtr.Handle.ToInt64() == ((IBrasatecPressureProxy) obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode(){
      return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getPressure() {
    // The value is read first but returned only if no native exception is pending; otherwise the
    // pending exception is thrown instead.
    double ret = NativeCallbacks.IBrasatecPressureProxy_getPressure(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecPressureProxy getBrasatecPressure(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecPressureProxy_getBrasatecPressure(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer gives null; otherwise the wrapper is built with ownership false, so disposing
    // it never deletes the native object.
    IBrasatecPressureProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecPressureProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
