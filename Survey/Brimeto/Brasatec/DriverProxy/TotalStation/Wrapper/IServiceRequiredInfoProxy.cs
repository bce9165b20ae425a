/*
 * Wraps a native service-required record as a subclass of IBoolServiceInfo. It keeps two pointers:
 * the base receives an upcast pointer, and this class keeps its own pointer for its own native
 * calls.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;

using System.Runtime.InteropServices;

using TotalStationBridge;

public class IServiceRequiredInfoProxy : IBoolServiceInfo {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  
  /// <summary>
  /// The upcast converts the pointer to the base view before the base constructor stores it;
  /// cMemoryOwn goes to the base, which holds swigCMemOwn.
  /// </summary>
  internal IServiceRequiredInfoProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IServiceRequiredInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(IServiceRequiredInfoProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IServiceRequiredInfoProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes through this type's native delete, then clears swigCMemOwn, which belongs to
          // the base, before base.Dispose runs.
          NativeCallbacks.delete_IServiceRequiredInfoProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    if (obj is IServiceRequiredInfoProxy) {
      IntPtr p = ((IServiceRequiredInfoProxy)obj).swigCPtr.Handle;
      // Compares this class's own pointer, not the upcast one stored in the base.
      return ((long)p) == (long)swigCPtr.Handle;
    }
    return false;
  }
  
  public override int GetHashCode() {
    return (int) ((IntPtr) this.swigCPtr.Handle).ToInt64();
  }
  
}

}
