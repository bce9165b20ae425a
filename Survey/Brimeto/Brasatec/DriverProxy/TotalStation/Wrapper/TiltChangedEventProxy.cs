/*
 * Wraps a native tilt-changed event that carries a LevelTiltProxy, built either from a tilt or as
 * a native copy of another event. The native object is freed on Dispose or finalization only when
 * this wrapper owns it. Equality and hashing are based on the native pointer, not on the tilt
 * values.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class TiltChangedEventProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native event. It is cleared before deletion so a second
  /// Dispose does nothing native.
  /// </summary>
  protected bool swigCMemOwn;

  internal TiltChangedEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(TiltChangedEventProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TiltChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::TotalStationBridge.NativeCallbacks.delete_TiltChangedEventProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equal only when the other object is a wrapper of this type holding the same native pointer.
  /// Null or any other type gives false.
  /// </summary>
  public override bool Equals(object obj) {
    bool equals = false;
    if (obj is TiltChangedEventProxy) {
      TiltChangedEventProxy other = (TiltChangedEventProxy)obj;
      equals = (swigCPtr.Handle == other.swigCPtr.Handle);
    }
    return equals;
  }

  public override int GetHashCode() {
    // Derived from the same handle Equals compares, so equal wrappers always hash alike. On 64-bit
    // pointers the cast drops the high bits.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The tilt is passed by its native pointer through GetCPtr, and the new native event is owned by
  /// this wrapper.
  /// </summary>
  public TiltChangedEventProxy(LevelTiltProxy tilt) : this(global::TotalStationBridge.NativeCallbacks.new_TiltChangedEventProxy__SWIG_0(LevelTiltProxy.GetCPtr(tilt)), true) {
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
  }

  public LevelTiltProxy getTilt() {
    // The tilt wrapper is created with ownership set, so that wrapper is responsible for freeing
    // the native tilt returned here.
    LevelTiltProxy ret = new LevelTiltProxy(global::TotalStationBridge.NativeCallbacks.TiltChangedEventProxy_getTilt(swigCPtr), true);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// GetHandle turns a null copyMe into a zero handle for the native copy call. The resulting
  /// wrapper owns the new native object.
  /// </summary>
  public TiltChangedEventProxy(TiltChangedEventProxy copyMe) : this(global::TotalStationBridge.NativeCallbacks.new_TiltChangedEventProxy__SWIG_1(TiltChangedEventProxy.GetHandle(copyMe)), true) {
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
  }

}

}
