/*
 * Presents a native vector of measurement parameter types as a read-only managed collection. Count
 * and the indexer call size and getitem, and each of those makes one native query through the
 * stored handle and throws any queued native exception. The nested enumerator walks the vector by
 * index through this wrapper, so it always reads the current native contents and never works from
 * a copy. The wrapper deletes the native vector on Dispose or finalization only when it owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class MeasurementParameterTypeVector : IEnumerable<MeasurementParameterTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasurementParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(MeasurementParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasurementParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.delete_MMeasurementParameterTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The index is passed to the native getitem unchanged, so a negative or too-large index is left
  /// for the native side to report as a pending exception.
  /// </summary>
  public MeasurementParameterTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Each read makes a native size call, so code that loops on Count queries the native vector
      // on every iteration.
      return (int)size();
    }
  }

  IEnumerator<MeasurementParameterTypeProxy> IEnumerable<MeasurementParameterTypeProxy>.GetEnumerator() {
    return new MeasurementParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new MeasurementParameterTypeVectorEnumerator(this);
  }

  public MeasurementParameterTypeVectorEnumerator GetEnumerator() {
    return new MeasurementParameterTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class MeasurementParameterTypeVectorEnumerator : IEnumerator
    , IDisposable
    , IEnumerator<MeasurementParameterTypeProxy>
     {
    private MeasurementParameterTypeVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Caches the element that MoveNext fetched, so repeated reads of Current make no further
    /// native calls.
    /// </summary>
    private object currentObject;
    public MeasurementParameterTypeVectorEnumerator(MeasurementParameterTypeVector collection) {
      collectionRef = collection;
      // Starting at -1 means the first MoveNext moves to index 0, and reading Current before that
      // throws "Enumeration not started."
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public MeasurementParameterTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Compares against a fresh Count, so after the last element has been passed, or after the
        // native vector has shrunk below the position, Current throws "Enumeration finished."
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (MeasurementParameterTypeProxy)currentObject;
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
      // The index only advances while a next element exists: with size 2 the calls return true,
      // true, then false, and the index stays at 1.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    /// <summary>
    /// Returns the enumerator to its starting position, so the next MoveNext reads index 0 again
    /// from the live vector.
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

  public uint size() {
    uint ret = NativeCallbacks.MMeasurementParameterTypeVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public MeasurementParameterTypeProxy getitem(int index) {
    int ret = NativeCallbacks.MMeasurementParameterTypeVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The integer from the native side is cast to MeasurementParameterTypeProxy without checking
    // that it is a defined value.
    return (MeasurementParameterTypeProxy)ret;
  }

  /// <summary>
  /// Creates a native vector through NativeCallbacks and takes ownership of it, so this wrapper's
  /// Dispose deletes it.
  /// </summary>
  public MeasurementParameterTypeVector() : this(NativeCallbacks.new_MMeasurementParameterTypeVector(), true) {
    if (!NativeCallbacks.PendingException.IsExceptionPending) return;
    throw NativeCallbacks.PendingException.TakePendingException();
  }

}
}
