/*
 * Exposes a native vector of measurement modes as a read-only managed sequence: Count and the
 * indexer forward to size and getitem, which query the native vector through the stored handle and
 * convert the native integer to MeasurementModeProxy. Enumeration uses a nested enumerator that
 * keeps only an index into this wrapper, so each MoveNext makes one size query and one getitem
 * call against the live native vector. The native vector is freed on Dispose or finalization only
 * when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class MeasurementModeVector : IEnumerable<MeasurementModeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasurementModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(MeasurementModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasurementModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.delete_MMeasurementModeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// No managed bounds check happens here; the index goes straight to the native getitem, and any
  /// exception it queues is thrown there.
  /// </summary>
  public MeasurementModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // size returns an unsigned count, and it is cast to int for the collection-style API.
      return (int)size();
    }
  }

  IEnumerator<MeasurementModeProxy> IEnumerable<MeasurementModeProxy>.GetEnumerator() {
    return new MeasurementModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new MeasurementModeVectorEnumerator(this);
  }

  public MeasurementModeVectorEnumerator GetEnumerator() {
    return new MeasurementModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class MeasurementModeVectorEnumerator : IEnumerator
    , IDisposable
    , IEnumerator<MeasurementModeProxy>
     {
    private MeasurementModeVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds the item read by the last successful MoveNext, so Current returns that cached value
    /// even if the native element changes afterwards.
    /// </summary>
    private object currentObject;
    public MeasurementModeVectorEnumerator(MeasurementModeVector collection) {
      collectionRef = collection;
      // -1 marks the position before the first element, so MoveNext must succeed once before
      // Current is valid.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public MeasurementModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is re-read on each access, so if the native vector has shrunk below the current
        // position, Current throws rather than returning a stale item: at index 2, a shrink to 2
        // items gives 2 > 1 and throws.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (MeasurementModeProxy)currentObject;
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
      // With size 3 and currentIndex 2 this is 3 < 3, which is false, so the index stays at 2 and
      // enumeration ends; on an empty vector the very first call already returns false.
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
    uint ret = NativeCallbacks.MMeasurementModeVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public MeasurementModeProxy getitem(int index) {
    int ret = NativeCallbacks.MMeasurementModeVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The native side returns the mode as an int, and the cast does not check that the int names a
    // defined MeasurementModeProxy value.
    return (MeasurementModeProxy)ret;
  }

  public MeasurementModeVector() : this(NativeCallbacks.new_MMeasurementModeVector(), true) {
    if (!NativeCallbacks.PendingException.IsExceptionPending) return;
    throw NativeCallbacks.PendingException.TakePendingException();
  }

}
}
