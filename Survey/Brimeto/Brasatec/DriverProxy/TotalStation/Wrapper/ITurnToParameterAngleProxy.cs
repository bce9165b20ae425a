/*
 * Wraps a native turn-to-parameter that carries angles, keeping both a derived handle and a base
 * handle for one native object. Native calls made with the derived handle return the parameter
 * type and read or write the angles. Any pending native exception is rethrown after each call.
 * Disposal deletes through the derived handle, then lets the base clear its own handle.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using TotalStationBridge;

/// <summary>
/// A TurnToParameter with angles
/// </summary>
public class ITurnToParameterAngleProxy : ITurnToParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer upcast to its own type. This field keeps the original pointer
  /// for the derived native calls and the delete.
  /// </summary>
  internal ITurnToParameterAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITurnToParameterAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ITurnToParameterAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  

  ~ITurnToParameterAngleProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Because the flag is cleared here, the base.Dispose call below finds no ownership and
          // only zeroes its handle, so the native object is deleted at most once.
          swigCMemOwn = false;
  NativeCallbacks.delete_ITurnToParameterAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
public override bool Equals(object obj) {
  return (obj as ITurnToParameterAngleProxy != null) && ((ITurnToParameterAngleProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
}
public override int GetHashCode() {
  return (int)swigCPtr.Handle.ToInt64();
}

  /// <summary>
  /// Returns the type of this TurnToParameterProxy.
  /// </summary>
  /// <returns>
  /// An enum TurnToParameterTypeProxy value indicating the type of TurnToParameterProxy.
  /// </returns>
  public override TurnToParameterTypeProxy getTurnToParameterType() {
    int ret = NativeCallbacks.ITurnToParameterAngleProxy_getTurnToParameterType(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (TurnToParameterTypeProxy)ret;
  }

  public virtual SphericalAnglesProxy getAngles() {
    // The result is wrapped with ownership, so disposing the returned SphericalAnglesProxy deletes
    // the native object it holds.
    SphericalAnglesProxy ret = new SphericalAnglesProxy(NativeCallbacks.ITurnToParameterAngleProxy_getAngles(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setAngles(SphericalAnglesProxy angles) {
    // Only the native pointer of angles is passed; this wrapper keeps no reference to the
    // argument.
    NativeCallbacks.ITurnToParameterAngleProxy_setAngles(swigCPtr, SphericalAnglesProxy.getCPtr(angles));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
