/*
 * Exposes a native vector of status light types to managed code as an enumerable of
 * StatusLightTypeProxy values, read through size and getitem. The nested enumerator walks indices
 * from -1 upward using Count and the indexer, so it holds only a reference to the vector and the
 * last item fetched. Native memory is released by Dispose when the wrapper owns it, and the
 * finalizer calls the same Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;

public class StatusLightTypeVector : IEnumerable, IEnumerable<StatusLightTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StatusLightTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(StatusLightTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StatusLightTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteStatusLightTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public StatusLightTypeProxy this[int index]  {
    get => getitem(index);
  }

  public int Count  {
    get => (int) size();
  }

  IEnumerator<StatusLightTypeProxy> IEnumerable<StatusLightTypeProxy>.GetEnumerator() {
    return new StatusLightTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new StatusLightTypeVectorEnumerator(this);
  }

  public StatusLightTypeVectorEnumerator GetEnumerator() {
    return new StatusLightTypeVectorEnumerator(this);
  }

// Type-safe enumerator
public sealed class StatusLightTypeVectorEnumerator : IEnumerator, IDisposable, IEnumerator<StatusLightTypeProxy> {
  /// <summary>
  /// currentIndex is -1 before the first MoveNext; currentObject caches the item fetched at that
  /// index, so Current returns it without another getitem call.
  /// </summary>
  private StatusLightTypeVector collectionRef;
  private int currentIndex;
  private object currentObject;

  public StatusLightTypeVectorEnumerator(StatusLightTypeVector collection) {
    collectionRef = collection;
    currentIndex = -1;
    currentObject = null;
  }

  // Type-safe iterator Current
  public StatusLightTypeProxy Current {
    get {
      if (currentIndex <= -1) {
        throw new InvalidOperationException("Enumeration not started.");
      }
      if (currentIndex > collectionRef.Count - 1) {
        throw new InvalidOperationException("Enumeration finished.");
      }
      return (StatusLightTypeProxy)currentObject;
    }
  }

  // Type-unsafe IEnumerator.Current
  object IEnumerator.Current {
    get {
      return Current;
    }
  }

  public bool MoveNext() {
    int size = collectionRef.Count;
    bool moveOkay = (currentIndex+1 < size);
    if (moveOkay) {
      currentIndex++;
      currentObject = collectionRef[currentIndex];
    }
    return moveOkay;
  }

  public void Reset() {
    currentIndex = -1;
    currentObject = null;
  }

  /// <summary>
  /// Disposing the enumerator only resets its position; the vector and its native memory are
  /// untouched.
  /// </summary>
  public void Dispose() {
    currentIndex = -1;
    currentObject = null;
  }
}

  public uint size() {
    uint ret = NativeCallbacks.StatusLightTypeVectorSize(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The index is passed to the native side without a managed bounds check; any error recorded
  /// there surfaces as the pending exception, and the int result is cast to the proxy type.
  /// </summary>
  public StatusLightTypeProxy getitem(int index) {
    int ret = NativeCallbacks.StatusLightTypeVectorGetItem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (StatusLightTypeProxy)ret;
  }

  /// <summary>
  /// The wrapper takes ownership of the newly created native vector. The pending-exception check
  /// runs after the handle is stored, so a throw here still leaves an owning wrapper, which the
  /// finalizer releases through Dispose.
  /// </summary>
  public StatusLightTypeVector() : this(NativeCallbacks.NewStatusLightTypeVector(), true) {
  if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
