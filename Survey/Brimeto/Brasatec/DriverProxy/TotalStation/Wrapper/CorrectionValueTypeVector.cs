/*
 * Presents a native vector of CorrectionValueTypeProxy items as a read-only .NET collection that
 * can be enumerated. The object holds a HandleRef to the native vector and a flag saying whether
 * it owns that memory. Dispose or the finalizer frees the vector through NativeCallbacks, and only
 * when it is owned. Count and the indexer forward to size and getitem. Each of these calls
 * NativeCallbacks and then rethrows any exception the native side left pending. The nested
 * enumerator reads Count on every step and fetches items one by one by index, so it stops at the
 * current native size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class CorrectionValueTypeVector : IEnumerable<CorrectionValueTypeProxy> {
  /// <summary>
  /// Raw handle to the native vector, wrapped in a HandleRef so this wrapper stays reachable while
  /// a native call uses it. It is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper deletes the native vector on Dispose. The public constructor sets it
  /// to true, and internal callers choose the value.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. Passing false for cMemoryOwn leaves deletion to the native
  /// side or to another owner.
  /// </summary>
  internal CorrectionValueTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hands native calls the raw handle. A null wrapper becomes a zero handle instead of causing a
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef GetCPtr(CorrectionValueTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CorrectionValueTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete call and zeroing the handle make a repeated Dispose, or
  /// a later finalizer run, skip the native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_CorrectionValueTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CorrectionValueTypeProxy this[int index]  {
    get {return getitem(index);}
  }

  public int Count {
    // Narrows the unsigned native size to int, and each read goes back to the native side.
    get {return (int)size();}
  } 

  IEnumerator<CorrectionValueTypeProxy> IEnumerable<CorrectionValueTypeProxy>.GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  public CorrectionValueTypeVectorEnumerator GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class CorrectionValueTypeVectorEnumerator : IEnumerator<CorrectionValueTypeProxy> 
  {
    private CorrectionValueTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public CorrectionValueTypeVectorEnumerator(CorrectionValueTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public CorrectionValueTypeProxy Current {
      get {
        // An index of -1 means MoveNext has not yet succeeded since construction, Reset or
        // Dispose.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // MoveNext never moves past the last valid index, so this throws only if the vector has
        // shrunk since the item was fetched.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CorrectionValueTypeProxy)currentObject;
      }
    }

    // IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe MoveNext
    public bool MoveNext() {
      // The size is read again on every call, so a change in native size during enumeration takes
      // effect at the next step. With 3 items, calls advance the index to 0, 1 and 2. The fourth
      // call sees 3 < 3 is false, returns false and leaves the index at 2.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    // Type-safe Reset
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Only resets the position, because the enumerator owns no native memory.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    // Native calls report failure by leaving a pending exception rather than throwing across the
    // boundary, so the check must come right after the call.
    uint ret = NativeCallbacks.CorrectionValueTypeVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public CorrectionValueTypeProxy getitem(int index) {
    // The item comes back already typed for the cast; a failed native lookup surfaces through the
    // pending-exception check below.
    CorrectionValueTypeProxy ret = (CorrectionValueTypeProxy)NativeCallbacks.CorrectionValueTypeVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a new, empty native vector that this wrapper owns and will delete.
  /// </summary>
  public CorrectionValueTypeVector() : this(NativeCallbacks.new_CorrectionValueTypeVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
