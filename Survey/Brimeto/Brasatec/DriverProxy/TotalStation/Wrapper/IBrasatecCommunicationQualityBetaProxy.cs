/*
 * Wraps a native communication-quality object so managed code can trigger a link check with a
 * timeout and register or unregister link-quality listeners. An instance comes from
 * getBrasatecCommunicationQualityBeta, which converts a general interface proxy into a non-owning
 * wrapper or returns null. Every instance method passes its native handle to NativeCallbacks and
 * then rethrows any exception the native side left pending. The class keeps its own handle next to
 * the upcast handle held by the base class, and Dispose clears its own handle before handing over
 * to the base.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
///The CommunicationQuality interface. 
///</summary>
public class IBrasatecCommunicationQualityBetaProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to the base interface, while swigCPtr keeps the
  /// original pointer for calls specific to this interface; cMemoryOwn decides whether Dispose
  /// deletes the native object.
  /// </summary>
  internal IBrasatecCommunicationQualityBetaProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecCommunicationQualityBetaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCommunicationQualityHandle(IBrasatecCommunicationQualityBetaProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecCommunicationQualityBetaProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so that a second Dispose, or the finalizer after
          // an explicit Dispose, never deletes the native object twice.
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecCommunicationQualityBetaProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    bool equal = false;
    if((object)obj != (object)null) {
        IBrasatecCommunicationQualityBetaProxy buddy = obj as IBrasatecCommunicationQualityBetaProxy;
        if((object)buddy != (object)null) {
            // Equality is by native pointer, so two wrappers made for the same native object
            // compare equal even though they are distinct managed instances.
            equal = (this.swigCPtr.Handle == buddy.swigCPtr.Handle);
        } 
    } 
    return equal;
  }

  public override int GetHashCode() {      
    return (int)(this.swigCPtr.Handle.ToInt64());
  }

  public virtual void checkCommunicationQuality(double timeout) {
    NativeCallbacks.IBrasatecCommunicationQualityBetaProxy_checkCommunicationQuality(swigCPtr, timeout);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

/// <summary>
/// Adds a listener to the list of LinkQualityListeners.
/// </summary>
  public virtual void addLinkQualityListener(ILinkQualityListenerProxy listener) {
    NativeCallbacks.IBrasatecCommunicationQualityBetaProxy_addLinkQualityListener(swigCPtr, ILinkQualityListenerProxy.GetNativeHandle(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

/// <summary>
/// Removes a listener from the list of LinkQualityListeners.
///</summary>
  public virtual void removeLinkQualityListener(ILinkQualityListenerProxy listener) {
    NativeCallbacks.IBrasatecCommunicationQualityBetaProxy_removeLinkQualityListener(swigCPtr, ILinkQualityListenerProxy.GetNativeHandle(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecCommunicationQualityBetaProxy getBrasatecCommunicationQualityBeta(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecCommunicationQualityBetaProxy_getBrasatecCommunicationQualityBeta(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // Wrappers returned here are created without ownership, so disposing them releases only the
    // managed side and leaves the native object alive.
    IBrasatecCommunicationQualityBetaProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecCommunicationQualityBetaProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
