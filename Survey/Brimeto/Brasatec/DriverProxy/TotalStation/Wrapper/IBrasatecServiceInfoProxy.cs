/*
 * Lets managed code ask a native service-info interface for one kind of information at a time.
 * getBrasatecServiceInfo turns a generic interface proxy into this wrapper. getInfo passes a
 * ServiceInfoTypeProxy value as an int, together with the stored native pointer, and wraps the
 * answer. Both methods return null for a zero native pointer and throw any exception the native
 * side left pending.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;

public class IBrasatecServiceInfoProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  internal IBrasatecServiceInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecServiceInfoProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IBrasatecServiceInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecServiceInfoProxy() {
    Dispose();
  }

      public override void Dispose() {
    lock(this) {
      // The handle is zeroed whether or not the object was owned, so any later native call through
      // this wrapper receives a zero pointer.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecServiceInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      // Equality is by native address: two wrappers over the same native object are equal even
      // when created separately, for example by two getBrasatecServiceInfo calls that return the
      // same pointer.
      return obj is IBrasatecServiceInfoProxy && swigCPtr.Handle.ToInt64() == ((IBrasatecServiceInfoProxy) obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode(){
      return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual IServiceInfoProxy getInfo(ServiceInfoTypeProxy serviceInfoType) {
    IntPtr cPtr = NativeCallbacks.IBrasatecServiceInfoProxy_getInfo(swigCPtr, (int)serviceInfoType);
    // The result is not owned by its wrapper, so disposing it never deletes the native info
    // object.
    IServiceInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IServiceInfoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecServiceInfoProxy getBrasatecServiceInfo(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecServiceInfoProxy_getBrasatecServiceInfo(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecServiceInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecServiceInfoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
