/*
 * Wraps a native turn-to parameter object that holds a vertical angle, and reads its type and gets
 * or sets the angle through NativeCallbacks. The base class receives an upcast pointer from the
 * constructor, while this class keeps the derived pointer for its own calls. After every native
 * call, any error left pending by the native side is rethrown.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ITurnToParameterVerticalAngleProxy : ITurnToParameterProxy {
  private HandleRef swigCPtr;

  internal ITurnToParameterVerticalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITurnToParameterVerticalAngleUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
   internal static HandleRef GetVerticalAngleHandle(ITurnToParameterVerticalAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToParameterVerticalAngleProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object through the vertical-angle delete call only when this proxy owns it.
  /// Ownership is cleared before base.Dispose runs, so the base only zeroes its own handle and does
  /// not delete the object again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITurnToParameterVerticalAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    // Two proxies are equal only when both are vertical-angle proxies holding the same native
    // pointer.
    return (obj is ITurnToParameterVerticalAngleProxy) && (swigCPtr.Handle == ((ITurnToParameterVerticalAngleProxy)obj).swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public override TurnToParameterTypeProxy getTurnToParameterType() {
    TurnToParameterTypeProxy ret = (TurnToParameterTypeProxy)NativeCallbacks.ITurnToParameterVerticalAngleProxy_getTurnToParameterType(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAngle() {
    double ret = NativeCallbacks.ITurnToParameterVerticalAngleProxy_getVerticalAngle(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setVerticalAngle(double verticalAngle) {
    NativeCallbacks.ITurnToParameterVerticalAngleProxy_setVerticalAngle(swigCPtr, verticalAngle);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
