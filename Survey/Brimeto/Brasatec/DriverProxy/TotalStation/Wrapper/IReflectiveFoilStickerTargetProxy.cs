/*
 * Wraps a native reflective foil sticker target. It adds nothing beyond the size members inherited
 * from IPrismWithSizeTargetProxy and keeps its own handle alongside the base's.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// A native reflective foil sticker target.
/// </summary>
public class IReflectiveFoilStickerTargetProxy : IPrismWithSizeTargetProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast for the base, and the raw pointer is kept in this class's own swigCPtr.
  /// </summary>
  internal IReflectiveFoilStickerTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IReflectiveFoilStickerTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IReflectiveFoilStickerTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IReflectiveFoilStickerTargetProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native target through this class's own entry when it owns it and clears
  /// swigCMemOwn. It then calls base.Dispose, which finds ownership already cleared.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IReflectiveFoilStickerTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
