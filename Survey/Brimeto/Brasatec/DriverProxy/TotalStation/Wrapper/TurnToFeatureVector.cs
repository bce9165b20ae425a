/*
 * Wraps a native list of turn-feature objects. Callers can create an empty list here and fill it
 * with Add, or receive one from inside the assembly with ownership given or not. Reads build new
 * non-owning item wrappers, and every native call is followed by a check that rethrows a pending
 * native error.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// A native list of the features a turn of the servo uses.
/// </summary>
public class TurnToFeatureVector : IDisposable, System.Collections.Generic.IEnumerable<ITurnToFeatureProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TurnToFeatureVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(TurnToFeatureVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TurnToFeatureVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_TurnToFeatureVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates an empty native list and owns it, so this wrapper deletes the list on Dispose.
  /// </summary>
  public TurnToFeatureVector() : this(NativeCallbacks.new_TurnToFeatureVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public int Count {
    get { return (int)size(); }
  }

  public virtual uint size() {
    uint ret = NativeCallbacks.TurnToFeatureVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual ITurnToFeatureProxy getitem(int index) {
    IntPtr cPtr = NativeCallbacks.TurnToFeatureVector_getitem(swigCPtr, index);
    // A zero pointer gives null. Otherwise the item is wrapped without ownership, so disposing it
    // leaves the element in the list.
    ITurnToFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void Add(ITurnToFeatureProxy x) {
    // This wrapper keeps no reference to x; only its native handle goes to the native list.
    NativeCallbacks.TurnToFeatureVector_Add(swigCPtr, ITurnToFeatureProxy.GetHandleRef(x));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public System.Collections.Generic.IEnumerator<ITurnToFeatureProxy> GetEnumerator() {
    // Count is re-read on every step, so the loop follows changes in size made while it runs.
    for (int i = 0; i < Count; i++)
      yield return getitem(i);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}

}
