/*
 * Exposes a native multi-target search interface through a managed class. Each call is forwarded
 * to NativeCallbacks with the stored handle, and any exception the native side left pending is
 * turned into a thrown one. The methods cover registering and removing state, observation and
 * progress listeners, listing and reading supported search parameters, and starting or cancelling
 * a search. getBrasatecMultiTargetSearch converts a generic interface proxy into a non-owning
 * wrapper, or returns null. Dispose, run directly or by the finalizer, frees the native object
 * only when the wrapper was created as its owner.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IBrasatecMultiTargetSearchProxy : Common.Wrapper.IBrasatecInterfaceProxy {
  /// <summary>
  /// Pointer in this class's native type; the base class holds the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is passed on to the base class and decides whether Dispose deletes the native
  /// object.
  /// </summary>
  internal IBrasatecMultiTargetSearchProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecMultiTargetSearchProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native calls receive no object rather than the wrapper
  /// throwing.
  /// </summary>
  internal static HandleRef GetHandleRef(IBrasatecMultiTargetSearchProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecMultiTargetSearchProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking serializes concurrent Dispose calls on this instance, so the ownership check and
    // delete are not run twice at once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecMultiTargetSearchProxy(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, so a later Dispose skips the native
        // delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrasatecMultiTargetSearchProxy iObj = obj as IBrasatecMultiTargetSearchProxy;
    // Identity is the native pointer, not the managed reference.
    return (iObj == null) ? false : (swigCPtr.Handle == iObj.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    // Consistent with Equals: wrappers over the same pointer give the same number.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {
    // Each listener kind is turned into a native handle by its own helper before the native call;
    // a null listener goes through that helper as well.
    NativeCallbacks.IBrasatecMultiTargetSearchProxy_addSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecMultiTargetSearchProxy_removeSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void addSearchObservationsListener(ISearchObservationsListenerProxy listener) {
    // Observation listeners are converted with GetNativeHandle rather than GetCPtr or
    // GetHandleRef.
    NativeCallbacks.IBrasatecMultiTargetSearchProxy_addSearchObservationsListener(swigCPtr, ISearchObservationsListenerProxy.GetNativeHandle(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeSearchObservationsListener(ISearchObservationsListenerProxy listener) {
    NativeCallbacks.IBrasatecMultiTargetSearchProxy_removeSearchObservationsListener(swigCPtr, ISearchObservationsListenerProxy.GetNativeHandle(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void addSearchProgressListener(ISearchProgressListenerProxy listener) {
    NativeCallbacks.IBrasatecMultiTargetSearchProxy_addSearchProgressListener(swigCPtr, ISearchProgressListenerProxy.GetHandleRef(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeSearchProgressListener(ISearchProgressListenerProxy listener) {
    NativeCallbacks.IBrasatecMultiTargetSearchProxy_removeSearchProgressListener(swigCPtr, ISearchProgressListenerProxy.GetHandleRef(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual SearchStateProxy getSearchState() {
    // The int from native code becomes the enum by a plain cast, so values outside the enum still
    // pass through.
    SearchStateProxy ret = (SearchStateProxy)NativeCallbacks.IBrasatecMultiTargetSearchProxy_getSearchState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual SearchParameterTypeVector listSupportedSearchParameterTypes() {
    // The vector wrapper owns the returned native list and frees it when disposed or finalized.
    SearchParameterTypeVector ret = new SearchParameterTypeVector(NativeCallbacks.IBrasatecMultiTargetSearchProxy_listSupportedSearchParameterTypes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isSearchParameterSupported(SearchParameterTypeProxy type) {
    bool ret = NativeCallbacks.IBrasatecMultiTargetSearchProxy_isSearchParameterSupported(swigCPtr, (int)type);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual ISearchParameterProxy getParameter(SearchParameterTypeProxy parameterType) {
    // Not owned: disposing the returned parameter wrapper leaves the native parameter in place.
    ISearchParameterProxy ret = new ISearchParameterProxy(NativeCallbacks.IBrasatecMultiTargetSearchProxy_getParameter(swigCPtr, (int)parameterType), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void search(SearchParameterVector parameter) {
    // The parameter vector is passed by its handle, and the call returns no value; the state can
    // be read afterward with getSearchState.
    NativeCallbacks.IBrasatecMultiTargetSearchProxy_search(swigCPtr, SearchParameterVector.GetHandle(parameter));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void cancelSearch() {
    // Forwards a cancel request; a native failure surfaces through the pending-exception check.
    NativeCallbacks.IBrasatecMultiTargetSearchProxy_cancelSearch(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecMultiTargetSearchProxy getBrasatecMultiTargetSearch(Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecMultiTargetSearchProxy_getBrasatecMultiTargetSearch(Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // Null when the native conversion yields a zero pointer; otherwise the wrapper borrows the
    // native object, and its Dispose does not delete it.
    IBrasatecMultiTargetSearchProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecMultiTargetSearchProxy(cPtr, false);
    // The check follows the wrapper's creation, so a native error throws and the wrapper already
    // built is never returned.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
