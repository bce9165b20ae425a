/*
 * Wraps a native target-aiming-parameter object, held by its address, for use from C#. The
 * ownership flag set at construction decides whether Dispose deletes the native object, and every
 * native call is followed by a check that rethrows any exception the native side left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ITargetAimingParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ITargetAimingParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITargetAimingParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITargetAimingParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Dispose can run twice, from user code and then from the finalizer; clearing the flag and
  /// zeroing the address first means the native delete happens at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITargetAimingParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    ITargetAimingParameterProxy other = obj as ITargetAimingParameterProxy;
    if (other == null) return false;
    return this.swigCPtr.Handle == other.swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int, so distinct addresses can share a hash code, which
    // Equals still tells apart.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual TargetAimingParameterTypeProxy Type() {
    TargetAimingParameterTypeProxy ret = (TargetAimingParameterTypeProxy)NativeCallbacks.ITargetAimingParameterProxy_Type(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITargetAimingParameterLostTargetFollowTimeProxy getTargetAimingParameterLostTargetFollowTime(ITargetAimingParameterProxy iObj) {
    IntPtr cPtr = NativeCallbacks.ITargetAimingParameterProxy_getTargetAimingParameterLostTargetFollowTime(ITargetAimingParameterProxy.GetCPtr(iObj));
    // A zero address gives null; otherwise the result does not own its native object, so disposing
    // it never deletes it.
    ITargetAimingParameterLostTargetFollowTimeProxy ret = (cPtr == IntPtr.Zero) ? null : new ITargetAimingParameterLostTargetFollowTimeProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
