/*
 * Wraps a native angle observation so managed code can read its spherical angles. Each native call
 * passes swigCPtr to TotalStationBridge.NativeCallbacks and then rethrows any exception the native
 * side left pending. Dispose frees the native object only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IAngleObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer upcast to its own type, while swigCPtr keeps the original
  /// pointer for this class's calls.
  /// </summary>
  internal IAngleObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TotalStationBridge.NativeCallbacks.IAngleObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IAngleObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAngleObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationBridge.NativeCallbacks.delete_IAngleObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IAngleObservationProxy) {
      IntPtr p	= (obj as IAngleObservationProxy).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == p.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getAngles() {
    // Passing false means the returned wrapper does not own its native object. There is no zero
    // check, so the result is never null.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(TotalStationBridge.NativeCallbacks.IAngleObservationProxy_getAngles(swigCPtr), false);
    if (TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
