/*
 * Wraps a native list of search-parameter objects as a disposable, enumerable collection. Every
 * member calls through NativeCallbacks and then rethrows any native error left pending. Each item
 * read is a new wrapper over memory the list still holds.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// A native list of search parameters: the parameters a search supports, or those a multi-target search is run with.
/// </summary>
public class SearchParameterVector : IDisposable, System.Collections.Generic.IEnumerable<ISearchParameterProxy> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native list or was given ownership of it; only then does
  /// Dispose delete the list.
  /// </summary>
  protected bool swigCMemOwn;

  internal SearchParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(SearchParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_SearchParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native list and takes ownership of it, so disposing this wrapper deletes the
  /// list.
  /// </summary>
  public SearchParameterVector() : this(NativeCallbacks.new_SearchParameterVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public int Count {
    get { return (int)size(); }
  }

  public virtual uint size() {
    uint ret = NativeCallbacks.SearchParameterVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual ISearchParameterProxy getitem(int index) {
    IntPtr cPtr = NativeCallbacks.SearchParameterVector_getitem(swigCPtr, index);
    // A zero pointer gives null. Any other pointer is wrapped without ownership, so disposing the
    // returned item does not delete the element the list holds.
    ISearchParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void Add(ISearchParameterProxy x) {
    // This wrapper keeps no reference to x; only x's native handle is passed on.
    NativeCallbacks.SearchParameterVector_Add(swigCPtr, ISearchParameterProxy.GetHandle(x));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public System.Collections.Generic.IEnumerator<ISearchParameterProxy> GetEnumerator() {
    // Count is read again from the native side on every step, so items added during the loop are
    // reached too, and any step can throw a pending native error.
    for (int i = 0; i < Count; i++)
      yield return getitem(i);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}

}
