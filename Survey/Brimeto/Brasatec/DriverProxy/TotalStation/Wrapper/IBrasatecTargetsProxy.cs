/*
 * Wraps a native targets interface in a managed class. Each method passes the held native pointer
 * to a NativeCallbacks entry point and then rethrows any exception the native side left pending.
 * Instances come from getBrasatecTargets, which asks the native side for this interface on an
 * existing base-interface wrapper. That factory never takes ownership, and Dispose deletes the
 * native object only when the ownership flag is set.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrasatecTargetsProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the upcast call, while swigCPtr keeps the
  /// unconverted pointer that the target-specific native calls below expect.
  /// </summary>
  internal IBrasatecTargetsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecTargetsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTargetsHandleRef(IBrasatecTargetsProxy obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer rather than
    // this method dereferencing null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTargetsProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking runs an explicit Dispose and the finalizer's call one at a time, and zeroing
    // swigCPtr afterwards makes any later call skip the native delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the inherited ownership flag before the delete means base.Dispose below sees
          // it as false.
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecTargetsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (this == obj)
      return true;
    IBrasatecTargetsProxy o = obj as IBrasatecTargetsProxy;
    if (o == null)
      return false;
    // Two wrappers are equal when they hold the same native address, even if they are different
    // managed instances.
    return swigCPtr.Handle.Equals(o.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    // Hashing the native address keeps GetHashCode consistent with Equals, since equal handles
    // give equal hashes.
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

  public virtual void addTargetChangedListener(ITargetChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecTargetsProxy_addTargetChangedListener(swigCPtr, ITargetChangedListenerProxy.GetCPtr(listener));
    // A native failure is recorded as a pending exception instead of unwinding through the call.
    // Each wrapper method therefore checks right after its native call and rethrows the exception
    // here.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeTargetChangedListener(ITargetChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecTargetsProxy_removeTargetChangedListener(swigCPtr, ITargetChangedListenerProxy.GetCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual TargetTypeVector listSupportedTargetTypes() {
    // The vector is created with the ownership flag set, unlike the results of getTarget and
    // getCurrentTarget, which are wrapped with it cleared.
    TargetTypeVector ret = new TargetTypeVector(NativeCallbacks.IBrasatecTargetsProxy_listSupportedTargetTypes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTargetSupported(TargetTypeProxy targetType) {
    // The enum is passed to the native side as its integer value.
    bool ret = NativeCallbacks.IBrasatecTargetsProxy_isTargetSupported(swigCPtr, (int)targetType);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual ITargetProxy getTarget(TargetTypeProxy targetType) {
    // The target wrapper is constructed as non-owning, the same as the one returned by
    // getCurrentTarget.
    ITargetProxy ret = new ITargetProxy(NativeCallbacks.IBrasatecTargetsProxy_getTarget(swigCPtr, (int)targetType), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual ITargetProxy getCurrentTarget() {
    ITargetProxy ret = new ITargetProxy(NativeCallbacks.IBrasatecTargetsProxy_getCurrentTarget(swigCPtr), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTarget(ITargetProxy target) {
    NativeCallbacks.IBrasatecTargetsProxy_setTarget(swigCPtr, ITargetProxy.GetHandleRef(target));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecTargetsProxy getBrasatecTargets(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecTargetsProxy_getBrasatecTargets(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the native side yields null. A nonzero one is wrapped without ownership,
    // so this class's Dispose never deletes that native object.
    IBrasatecTargetsProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTargetsProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
