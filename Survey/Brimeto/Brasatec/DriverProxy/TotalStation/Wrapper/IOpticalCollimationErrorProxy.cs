/*
 * Wraps a native optical collimation error as a subclass of ICollimationErrorProxy. The base
 * receives the upcast pointer, and this class keeps its own pointer for deletion, equality and
 * hashing.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  using System;
  using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using TotalStationBridge;

public class IOpticalCollimationErrorProxy : ICollimationErrorProxy {
  private HandleRef swigCPtr;

  internal IOpticalCollimationErrorProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IOpticalCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef HandleOf(IOpticalCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IOpticalCollimationErrorProxy() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is inherited from the base. Clearing it before deleting here means the base
  /// class's Dispose, which runs afterwards, sees it already cleared.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IOpticalCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native pointer, even if they are distinct
  /// objects. Null or any other type gives false.
  /// </summary>
  public override bool Equals(Object obj) {
    IOpticalCollimationErrorProxy proxy = obj as IOpticalCollimationErrorProxy;
    if (obj == null)
      return false;
    else if (proxy != null && swigCPtr.Handle.ToInt64() == proxy.swigCPtr.Handle.ToInt64())
      return true;
    else
      return false;
  }

  public override int GetHashCode() {
    // The 64-bit pointer is truncated to int; in the default unchecked context a handle of
    // 0x100000010 hashes to 16.
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

}
}
