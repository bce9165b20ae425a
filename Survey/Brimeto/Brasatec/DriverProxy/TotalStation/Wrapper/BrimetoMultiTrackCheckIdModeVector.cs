/*
 * Wraps a native vector of BrimetoMultiTrackCheckIdModeProxy values as a read-only, enumerable
 * .NET collection. Each native call passes the held handle to NativeCallbacks and then rethrows
 * any exception the native side left pending. The swigCMemOwn flag decides whether Dispose, or the
 * finalizer, deletes the native vector. The enumerator reads Count and the indexer at every step,
 * so a change in size during a loop ends it or makes Current throw.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class BrimetoMultiTrackCheckIdModeVector : IEnumerable<BrimetoMultiTrackCheckIdModeProxy> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native vector; Dispose clears it before deleting,
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal BrimetoMultiTrackCheckIdModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(BrimetoMultiTrackCheckIdModeVector obj) {
    // A null vector becomes a zero handle, so callers can pass null straight to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BrimetoMultiTrackCheckIdModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The handle is zeroed even when the vector is not owned, so every later native call on this
    // wrapper receives a zero pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteBrimetoMultiTrackCheckIdModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BrimetoMultiTrackCheckIdModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }
  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<BrimetoMultiTrackCheckIdModeProxy> IEnumerable<BrimetoMultiTrackCheckIdModeProxy>.GetEnumerator() {
    return new BrimetoMultiTrackCheckIdModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new BrimetoMultiTrackCheckIdModeVectorEnumerator(this);
  }

  public BrimetoMultiTrackCheckIdModeVectorEnumerator GetEnumerator() {
    return new BrimetoMultiTrackCheckIdModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class BrimetoMultiTrackCheckIdModeVectorEnumerator : IEnumerator, IDisposable, IEnumerator<BrimetoMultiTrackCheckIdModeProxy> {
    private BrimetoMultiTrackCheckIdModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public BrimetoMultiTrackCheckIdModeVectorEnumerator(BrimetoMultiTrackCheckIdModeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public BrimetoMultiTrackCheckIdModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Example: if the vector shrinks to 3 items while the index is 3, 3 > 2 holds and this
        // throws.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (BrimetoMultiTrackCheckIdModeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Example: with Count 2 and the index at 1, 2 < 2 is false, so the index stays at 1 and
      // false is returned.
      bool moveOkay = (currentIndex+1 < collectionRef.Count);
      if (moveOkay) {
        currentIndex++;
        // Caching the element lets Current return it without another native call.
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

  public BrimetoMultiTrackCheckIdModeVector() : this(NativeCallbacks.NewBrimetoMultiTrackCheckIdModeVector(), true) {
    // The native constructor may leave an exception pending, and it is raised here before the new
    // wrapper is used.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public uint size() {
    uint ret = NativeCallbacks.BrimetoMultiTrackCheckIdModeVectorSize(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public BrimetoMultiTrackCheckIdModeProxy getitem(int index) {
    int ret = NativeCallbacks.BrimetoMultiTrackCheckIdModeVectorGetItem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The native call returns an int, which this cast converts to the element type.
    return (BrimetoMultiTrackCheckIdModeProxy)ret;
  }
}

}
