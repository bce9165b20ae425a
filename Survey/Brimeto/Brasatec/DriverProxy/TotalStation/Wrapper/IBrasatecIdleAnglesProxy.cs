/*
 * Wraps a native idle-angles object: it reads the current spherical idle angles, starts and stops
 * streaming of them, reports the streaming state, and registers listeners for angle changes and
 * streaming-state changes. getBrasatecIdleAngles obtains an instance from an existing
 * IBrasatecInterfaceProxy. Every member passes the handle cjb to NativeCallbacks and then rethrows
 * any exception the native call left pending. The wrapper keeps no state of its own beyond cjb and
 * the ownership flag.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrasatecIdleAnglesProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef cjb;

  /// <summary>
  /// The base class gets the upcast pointer, while cjb keeps the original one for this class's own
  /// calls.
  /// </summary>
  internal IBrasatecIdleAnglesProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecIdleAnglesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    cjb = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecIdleAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.cjb;
  }

  ~IBrasatecIdleAnglesProxy() {
    Dispose();
  }

  /// <summary>
  /// Same disposal rule as the other wrappers: delete only when owned, then zero the handle;
  /// objects from getBrasatecIdleAngles are not owned.
  /// </summary>
  public override void Dispose() {
    // The lock lets Dispose and the finalizer see swigCMemOwn and cjb consistently; base.Dispose
    // runs on every call, even when cjb is already zero.
    lock(this) {
      if(cjb.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecIdleAnglesProxy(cjb);
        }
        cjb = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrasatecIdleAnglesProxy) {
      var interfaceImplementationProxy = (IBrasatecIdleAnglesProxy)obj;
      // Equality is by native address, so two separate proxies around the same pointer are equal,
      // and any two disposed proxies compare equal because both handles are zero.
      equal = (cjb.Handle == interfaceImplementationProxy.cjb.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)cjb.Handle.ToInt64();
  }

  public virtual void addIdleAnglesChangedListener(IIdleAnglesChangedListenerProxy listener) {
    // The idle-angles listener goes through its GetHandleRef, while the streaming-state listeners
    // below go through getCPtr of their own class.
    NativeCallbacks.IBrasatecIdleAnglesProxy_addIdleAnglesChangedListener(cjb, IIdleAnglesChangedListenerProxy.GetHandleRef(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeIdleAnglesChangedListener(IIdleAnglesChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecIdleAnglesProxy_removeIdleAnglesChangedListener(cjb, IIdleAnglesChangedListenerProxy.GetHandleRef(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void addStreamingStateChangedListener(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecIdleAnglesProxy_addStreamingStateChangedListener(cjb, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeStreamingStateChangedListener(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecIdleAnglesProxy_removeStreamingStateChangedListener(cjb, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy getStreamingState() {
    int ret = NativeCallbacks.IBrasatecIdleAnglesProxy_getStreamingState(cjb);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The native int is cast straight to the enum; a value with no matching member still comes
    // back as that number typed as StreamingStateProxy, without an exception.
    return (Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy)ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getIdleAngles() {
    // The result is wrapped with ownership true, unlike the non-owning wrapper from
    // getBrasatecIdleAngles; if an exception is pending, this wrapper is dropped unreturned and
    // left to the garbage collector.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeCallbacks.IBrasatecIdleAnglesProxy_getIdleAngles(cjb), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startStreamingIdleAngles() {
    NativeCallbacks.IBrasatecIdleAnglesProxy_startStreamingIdleAngles(cjb);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void stopStreamingIdleAngles() {
    NativeCallbacks.IBrasatecIdleAnglesProxy_stopStreamingIdleAngles(cjb);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecIdleAnglesProxy getBrasatecIdleAngles(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecIdleAnglesProxy_getBrasatecIdleAngles(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the native lookup returns null rather than a wrapper, so callers must
    // check before use; ownership false means this wrapper's Dispose never deletes the native
    // object.
    IBrasatecIdleAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecIdleAnglesProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
