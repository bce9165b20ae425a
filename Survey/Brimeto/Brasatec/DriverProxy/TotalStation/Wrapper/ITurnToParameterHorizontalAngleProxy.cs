/*
 * Wraps a native turn-to parameter object that holds a horizontal angle, and reads its type and
 * gets or sets the angle through NativeCallbacks. The constructor gives the base class an upcast
 * pointer and keeps the derived pointer for its own calls, so the two classes hold separate
 * handles to one native object. Each native call is followed by a check of
 * NativeCallbacks.PendingException, which rethrows any error recorded on the native side.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ITurnToParameterHorizontalAngleProxy : ITurnToParameterProxy {
  private HandleRef swigCPtr;

  internal ITurnToParameterHorizontalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITurnToParameterHorizontalAngleUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
   internal static HandleRef GetHorizontalAngleHandle(ITurnToParameterHorizontalAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToParameterHorizontalAngleProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when this proxy owns it. Ownership is cleared first so that the
  /// base Dispose called afterwards will not delete the object a second time. The handle is then
  /// zeroed, so later calls, including the one from the finalizer, do nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITurnToParameterHorizontalAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    return (obj is ITurnToParameterHorizontalAngleProxy) && (swigCPtr.Handle == ((ITurnToParameterHorizontalAngleProxy)obj).swigCPtr.Handle);
  }

  public override int GetHashCode() {
    // Casting the pointer to int keeps only its low 32 bits, so two different handles can give the
    // same hash. Equals still compares the full handle.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public override TurnToParameterTypeProxy getTurnToParameterType() {
    TurnToParameterTypeProxy ret = (TurnToParameterTypeProxy)NativeCallbacks.ITurnToParameterHorizontalAngleProxy_getTurnToParameterType(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getHorizontalAngle() {
    double ret = NativeCallbacks.ITurnToParameterHorizontalAngleProxy_getHorizontalAngle(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalAngle(double horizontalAngle) {
    NativeCallbacks.ITurnToParameterHorizontalAngleProxy_setHorizontalAngle(swigCPtr, horizontalAngle);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
