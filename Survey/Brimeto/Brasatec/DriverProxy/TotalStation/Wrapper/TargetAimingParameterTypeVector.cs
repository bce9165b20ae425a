/*
 * Wraps a native vector of target aiming parameter types as a managed collection with a count, an
 * indexer and foreach support. Reads go straight to the native vector through size and getitem,
 * and each such call checks for a pending native exception and rethrows it. The nested enumerator
 * drives those same calls by index. Dispose or the finalizer frees the native vector if this
 * wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;

public class TargetAimingParameterTypeVector : IEnumerable, IEnumerable<TargetAimingParameterTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TargetAimingParameterTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer instead of the
  /// managed side throwing.
  /// </summary>
  internal static HandleRef GetCPtr(TargetAimingParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TargetAimingParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance serialises an explicit Dispose with the finalizer's call.
    // GC.SuppressFinalize runs even when the handle is already zero, so a second Dispose is
    // harmless.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteTargetAimingParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TargetAimingParameterTypeProxy this[int index]  {
    get => getitem(index);
  }

  public int Count  {
    get => (int) size();
  }

  IEnumerator<TargetAimingParameterTypeProxy> IEnumerable<TargetAimingParameterTypeProxy>.GetEnumerator() {
    return new TargetAimingParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new TargetAimingParameterTypeVectorEnumerator(this);
  }

  public TargetAimingParameterTypeVectorEnumerator GetEnumerator() {
    return new TargetAimingParameterTypeVectorEnumerator(this);
  }

// Type-safe enumerator
public sealed class TargetAimingParameterTypeVectorEnumerator : IEnumerator, IDisposable, IEnumerator<TargetAimingParameterTypeProxy> {
  private TargetAimingParameterTypeVector collectionRef;
  private int currentIndex;
  private object currentObject;

  public TargetAimingParameterTypeVectorEnumerator(TargetAimingParameterTypeVector collection) {
    collectionRef = collection;
    currentIndex = -1;
    currentObject = null;
  }

  // Type-safe iterator Current
  public TargetAimingParameterTypeProxy Current {
    // Current is valid only after a successful MoveNext and until the vector shrinks below the
    // index. Before the first MoveNext, or after Reset, it throws "not started".
    get {
      if (currentIndex <= -1) {
        throw new InvalidOperationException("Enumeration not started.");
      }
      if (currentIndex > collectionRef.Count - 1) {
        throw new InvalidOperationException("Enumeration finished.");
      }
      return (TargetAimingParameterTypeProxy)currentObject;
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

  /// <summary>
  /// Reset returns to the state set by the constructor, so the next MoveNext fetches item 0 again.
  /// </summary>
  public void Reset() {
    currentIndex = -1;
    currentObject = null;
  }

  public void Dispose() {
    currentIndex = -1;
    currentObject = null;
  }
}

  /// <summary>
  /// Returns the native element count as an unsigned value; Count converts it to int for the
  /// indexer and enumerator.
  /// </summary>
  public uint size() {
    uint ret = NativeCallbacks.TargetAimingParameterTypeVectorSize(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public TargetAimingParameterTypeProxy getitem(int index) {
    int ret = NativeCallbacks.TargetAimingParameterTypeVectorGetItem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (TargetAimingParameterTypeProxy)ret;
  }

  public TargetAimingParameterTypeVector() : this(NativeCallbacks.NewTargetAimingParameterTypeVector(), true) {
  if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
