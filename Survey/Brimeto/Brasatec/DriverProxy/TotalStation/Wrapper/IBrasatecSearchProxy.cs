/*
 * Gives managed code control of a native search function. It lists and fetches search parameters,
 * tests whether a target is supported, starts and cancels a search, reports the search state and
 * registers listeners for state changes. getBrasatecSearch yields an instance, and a parameter
 * fetched with getParameter can be handed back to search. Each method forwards the stored native
 * pointer through NativeCallbacks and throws any exception the native side left pending before it
 * returns.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;

public class IBrasatecSearchProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two pointers are kept: the base class gets the upcast one, and swigCPtr holds the original one
  /// that every call in this class uses.
  /// </summary>
  internal IBrasatecSearchProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecSearchProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass a missing object to native code
  /// without testing for null first.
  /// </summary>
  internal static HandleRef GetNativeHandle(IBrasatecSearchProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecSearchProxy() {
    Dispose();
  }

      public override void Dispose() {
    // The lock serializes disposal on this instance; the native delete runs only while the handle
    // is nonzero and the wrapper owns the object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecSearchProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      return obj is IBrasatecSearchProxy && swigCPtr.Handle.ToInt64() == ((IBrasatecSearchProxy) obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode(){
      return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {
    // Only the listener's native pointer, taken through GetCPtr, reaches the native side.
    NativeCallbacks.IBrasatecSearchProxy_addSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecSearchProxy_removeSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual SearchStateProxy getSearchState() {
    // The native int is cast straight to SearchStateProxy, and C# does not check the value against
    // the enum's named members.
    SearchStateProxy ret = (SearchStateProxy)NativeCallbacks.IBrasatecSearchProxy_getSearchState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual SearchParameterVector listSupportedParameters() {
    // Unlike getParameter, this passes ownership as true, so the returned vector owns its native
    // storage.
    SearchParameterVector ret = new SearchParameterVector(NativeCallbacks.IBrasatecSearchProxy_listSupportedParameters(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isParameterSupported(SearchParameterTypeProxy searchParameterType) {
    // The enum crosses as its int value, for example the member with value 2 is sent as 2.
    bool ret = NativeCallbacks.IBrasatecSearchProxy_isParameterSupported(swigCPtr, (int)searchParameterType);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual ISearchParameterProxy getParameter(SearchParameterTypeProxy searchParameterType) {
    // The parameter is wrapped with ownership false, so disposing it leaves the native object to
    // the native side.
    ISearchParameterProxy ret = new ISearchParameterProxy(NativeCallbacks.IBrasatecSearchProxy_getParameter(swigCPtr, (int)searchParameterType), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTargetSupported(ITargetProxy target) {
    // GetHandleRef supplies the target's native handle for the check.
    bool ret = NativeCallbacks.IBrasatecSearchProxy_isTargetSupported(swigCPtr, ITargetProxy.GetHandleRef(target));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void search(ISearchParameterProxy searchParameter) {
    // The parameter is passed as its native handle from GetHandle.
    NativeCallbacks.IBrasatecSearchProxy_search(swigCPtr, ISearchParameterProxy.GetHandle(searchParameter));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void cancelSearch() {
    NativeCallbacks.IBrasatecSearchProxy_cancelSearch(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecSearchProxy getBrasatecSearch(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecSearchProxy_getBrasatecSearch(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero native pointer gives null; otherwise the wrapper does not own the native object it
    // points to.
    IBrasatecSearchProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecSearchProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
