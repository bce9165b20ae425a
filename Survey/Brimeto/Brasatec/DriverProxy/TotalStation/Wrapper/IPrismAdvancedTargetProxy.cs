/*
 * Wraps a native advanced prism target in a managed class and forwards working-mode and state
 * queries to NativeCallbacks through the stored handle. The constructor gives the base wrapper an
 * upcast pointer and keeps the derived pointer here, so each level of the hierarchy calls native
 * code with its own handle. After each native call, the forwarding methods check
 * NativeCallbacks.PendingException and rethrow anything pending, which turns native errors into
 * managed exceptions. Dispose frees the native object at most once and then chains to the base
 * Dispose.
 */
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPrismAdvancedTargetProxy : IPrismTargetProxy {
  private HandleRef swigCPtr;

  internal IPrismAdvancedTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IPrismAdvancedTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetAdvancedTargetHandleRef(IPrismAdvancedTargetProxy obj) {
    // A null wrapper becomes a zero handle, so it can be passed to native calls as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismAdvancedTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag comes from a base class and is cleared before the native delete, so
          // a second Dispose, such as one from the finalizer, cannot free the object twice.
          swigCMemOwn = false;
            NativeCallbacks.delete_IPrismAdvancedTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrismAdvancedTargetProxy)
      equal = (((IPrismAdvancedTargetProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }


  public virtual void setWorkingMode(WorkingModeProxy workingMode) {
    NativeCallbacks.IPrismAdvancedTargetProxy_setWorkingMode(swigCPtr, (int)workingMode); 
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual WorkingModeProxy getWorkingMode() {
    WorkingModeProxy ret = (WorkingModeProxy)NativeCallbacks.IPrismAdvancedTargetProxy_getWorkingMode(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual WorkingModeVector listSupportedWorkingModes() {
    // Passing true gives the returned vector wrapper ownership of the native vector, so that
    // wrapper must release it.
    WorkingModeVector ret = new WorkingModeVector(NativeCallbacks.IPrismAdvancedTargetProxy_listSupportedWorkingModes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isWorkingModeSupported(WorkingModeProxy workingMode) {
    bool ret = NativeCallbacks.IPrismAdvancedTargetProxy_isWorkingModeSupported(swigCPtr, (int)workingMode);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual TargetStateProxy getState() {
    TargetStateProxy ret = (TargetStateProxy)NativeCallbacks.IPrismAdvancedTargetProxy_getState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
