/*
 * Wraps one native mini-target object so managed code can hold and release it. The constructor
 * keeps the raw address and gives the IPrismIdTargetProxy base an address converted by an upcast
 * call. Dispose deletes the native object only if this wrapper owns it, then calls the base
 * Dispose. Equality and hashing use the native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrimeto360MiniTargetProxy : IPrismIdTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimeto360MiniTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrimeto360MiniTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetMiniTargetHandle(IBrimeto360MiniTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimeto360MiniTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a second Dispose cannot free the same
          // native object twice.
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrimeto360MiniTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrimeto360MiniTargetProxy o = obj as IBrimeto360MiniTargetProxy;
    if(o == null) {
      return false;
    } else {
      return (this.swigCPtr.Handle == ((IBrimeto360MiniTargetProxy)o).swigCPtr.Handle);
    }
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
