/*
 * Wraps a native target-changed event object that carries a target, created from an ITargetProxy,
 * and reads that target back. Disposal and equality both work through the handle held in swigCPtr.
 * Each native call is checked for a pending exception.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class TargetChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TargetChangedEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TargetChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TargetChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteTargetChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// Two proxies are equal when they hold the same native address; once disposed, any two share the
  /// zero address and compare equal.
  /// </summary>
  public override bool Equals(object obj) {
  TargetChangedEventProxy p = obj as TargetChangedEventProxy;
  if (p == null)
    return false;
  return (this.swigCPtr.Handle == p.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public TargetChangedEventProxy(ITargetProxy target) : this(NativeCallbacks.NewTargetChangedEventProxy(ITargetProxy.GetHandleRef(target)), true) {
  if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Each call builds a new ITargetProxy with false as the ownership argument, the flag that in
  /// these wrappers marks a pointer Dispose does not delete.
  /// </summary>
  public ITargetProxy getTarget() {
    ITargetProxy ret = new ITargetProxy(NativeCallbacks.GetTargetChangedEventTarget(swigCPtr), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
