/*
 * Wraps one native search-state-changed event object so managed code can create it from a search
 * state, read that state back and release it. Every native access passes the handle held in
 * swigCPtr. After each call, the wrapper checks whether the native side left an exception pending
 * and rethrows it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class SearchStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SearchStateChangedEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(SearchStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchStateChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, so a repeat call, or the finalizer after an
  /// explicit call, can never free the same native object twice. The handle is then zeroed so later
  /// calls skip the block.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteSearchStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  public override bool Equals(object obj) {
  SearchStateChangedEventProxy p = obj as SearchStateChangedEventProxy;
  if (p == null)
    return false;
  return (this.swigCPtr.Handle == p.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public SearchStateChangedEventProxy(SearchStateProxy searchState) : this(NativeCallbacks.NewSearchStateChangedEventProxy((int)searchState), true) {
  if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public SearchStateProxy getSearchState() {
    SearchStateProxy ret = (SearchStateProxy)NativeCallbacks.GetSearchStateChangedEventSearchState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
