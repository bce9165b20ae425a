/*
 * Wraps a native service-info entry whose value is a boolean, read by getValue through one native
 * call and a pending-exception check.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IBoolServiceInfo : IServiceInfoProxy {
  private HandleRef swigCPtr;

  internal IBoolServiceInfo(IntPtr cPtr, bool cMemoryOwn) : base(TotalStationBridge.NativeCallbacks.IBoolServiceInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBoolServiceInfo obj) {
    // A null wrapper yields a handle with a zero pointer rather than dereferencing null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBoolServiceInfo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. A non-owning one just clears its
        // handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationBridge.NativeCallbacks.delete_IBoolServiceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBoolServiceInfo) {
      IntPtr p	= (obj as IBoolServiceInfo).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == p.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual bool getValue() {
    bool ret = TotalStationBridge.NativeCallbacks.IBoolServiceInfo_getValue(swigCPtr);
    // If the native call left an exception pending, the returned bool is discarded and that
    // exception is thrown here instead.
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
