/*
 * Presents a native vector of status light states as a read-only enumerable managed collection.
 * Count and the indexer each make a fresh native call, to size and getitem, and the nested
 * enumerator is built only on those two, so it never copies the vector. The wrapper owns the
 * native vector when created through the public constructor and frees it in Dispose or the
 * finalizer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;

public class StatusLightStateVector : IEnumerable, IEnumerable<StatusLightStateProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StatusLightStateVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(StatusLightStateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StatusLightStateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteStatusLightStateVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public StatusLightStateProxy this[int index]  {
    get => getitem(index);
  }

  public int Count  {
    // The unsigned native size is cast to int and queried anew on every read, so loops see the
    // current native length.
    get => (int) size();
  }

  IEnumerator<StatusLightStateProxy> IEnumerable<StatusLightStateProxy>.GetEnumerator() {
    return new StatusLightStateVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new StatusLightStateVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public overload, which returns the concrete enumerator type; the two
  /// explicit interface versions hand out the same kind of object.
  /// </summary>
  public StatusLightStateVectorEnumerator GetEnumerator() {
    return new StatusLightStateVectorEnumerator(this);
  }

// Type-safe enumerator
public sealed class StatusLightStateVectorEnumerator : IEnumerator, IDisposable, IEnumerator<StatusLightStateProxy> {
  private StatusLightStateVector collectionRef;
  private int currentIndex;
  private object currentObject;

  public StatusLightStateVectorEnumerator(StatusLightStateVector collection) {
    collectionRef = collection;
    currentIndex = -1;
    currentObject = null;
  }

  // Type-safe iterator Current
  public StatusLightStateProxy Current {
    get {
      if (currentIndex <= -1) {
        throw new InvalidOperationException("Enumeration not started.");
      }
      // This check fires only when the vector has shrunk below the current index since the last
      // MoveNext, because MoveNext itself never moves past Count-1.
      if (currentIndex > collectionRef.Count - 1) {
        throw new InvalidOperationException("Enumeration finished.");
      }
      return (StatusLightStateProxy)currentObject;
    }
  }

  // Type-unsafe IEnumerator.Current
  object IEnumerator.Current {
    get {
      return Current;
    }
  }

  /// <summary>
  /// Count is re-read on each step, so changes to the native vector during a loop are picked up.
  /// With size 3 the index goes -1, 0, 1, 2; the fourth call finds 2+1 &lt; 3 false, leaves the
  /// index at 2 and returns false.
  /// </summary>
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

  public void Dispose() {
    currentIndex = -1;
    currentObject = null;
  }
}

  public uint size() {
    uint ret = NativeCallbacks.StatusLightStateVectorSize(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public StatusLightStateProxy getitem(int index) {
    int ret = NativeCallbacks.StatusLightStateVectorGetItem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (StatusLightStateProxy)ret;
  }

  public StatusLightStateVector() : this(NativeCallbacks.NewStatusLightStateVector(), true) {
  if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
