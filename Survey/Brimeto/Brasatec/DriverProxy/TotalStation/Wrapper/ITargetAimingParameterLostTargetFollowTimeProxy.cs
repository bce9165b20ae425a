/*
 * Wraps one native target-aiming parameter, the lost-target follow time, as a specialised
 * aiming-parameter object. It reports its parameter type and gets or sets the time as a double,
 * forwarding each call with its own typed handle and rethrowing pending native exceptions.
 * Disposal frees the native object only when this wrapper owns it and then hands off to the base
 * wrapper.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITargetAimingParameterLostTargetFollowTimeProxy : ITargetAimingParameterProxy {
  HandleRef swigCPtr;

  /// <summary>
  /// The base is built from the pointer converted to the parameter base type; this class keeps the
  /// unconverted pointer for its own calls.
  /// </summary>
  internal ITargetAimingParameterLostTargetFollowTimeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGITargetAimingParameterLostTargetFollowTimeProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetLostFollowTimeHandle(ITargetAimingParameterLostTargetFollowTimeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITargetAimingParameterLostTargetFollowTimeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Once the handle is zero, repeated Dispose calls and the finalizer skip the delete but
      // still reach base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITargetAimingParameterLostTargetFollowTimeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    // Matches only wrappers of this exact parameter type over the same native pointer.
    return (obj as ITargetAimingParameterLostTargetFollowTimeProxy != null) ? swigCPtr.Handle == ((ITargetAimingParameterLostTargetFollowTimeProxy)obj).swigCPtr.Handle : false;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Declared without virtual, so subclasses cannot override it; the native int is cast to the
  /// parameter-type enum unchecked.
  /// </summary>
  public TargetAimingParameterTypeProxy getTargetAimingParameterType() {
    int retVal = NativeCallbacks.ITargetAimingParameterLostTargetFollowTimeProxy_getTargetAimingParameterType(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (TargetAimingParameterTypeProxy)retVal;
  }

  public virtual double getLostTargetFollowTime() {
    // The native double is returned with no unit conversion here.
    double retVal = NativeCallbacks.ITargetAimingParameterLostTargetFollowTimeProxy_getLostTargetFollowTime(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual void setLostTargetFollowTime(double lostTargetFollowTime) {
    // The value is not validated here; negative or NaN values reach native code as given.
    NativeCallbacks.ITargetAimingParameterLostTargetFollowTimeProxy_setLostTargetFollowTime(swigCPtr, lostTargetFollowTime);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
