/*
 * Presents a native vector of 360-degree prism target lock modes as a read-only enumerable
 * collection. Count and the indexer forward to size and getitem, each a separate native call that
 * turns a stored int into the enum. The nested enumerator starts before the first element and
 * advances one index per MoveNext, rechecking the native size each time. Native vectors that the
 * wrapper owns are deleted by Dispose or, failing that, by the finalizer calling Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class Prism360DegreeTargetLockModeVector : IEnumerable<Prism360DegreeTargetLockModeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Passing null gives a zero handle, which native code receives as a null pointer.
  /// </summary>
  internal static HandleRef GetCPtr(Prism360DegreeTargetLockModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// With cMemoryOwn false the wrapper only borrows the pointer and never deletes the vector.
  /// </summary>
  internal Prism360DegreeTargetLockModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~Prism360DegreeTargetLockModeVector() {
    Dispose();
  }

  /// <summary>
  /// The owner flag is cleared before deleting, so the native vector is freed at most once even if
  /// Dispose runs again from the finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if ( swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_Prism360DegreeTargetLockModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Prism360DegreeTargetLockModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Count is derived from the unsigned native size by a cast to int and is fetched from native
  /// code on every read.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<Prism360DegreeTargetLockModeProxy> IEnumerable<Prism360DegreeTargetLockModeProxy>.GetEnumerator() {
    return new Prism360DegreeTargetLockModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new Prism360DegreeTargetLockModeVectorEnumerator(this);
  }

  public Prism360DegreeTargetLockModeVectorEnumerator GetEnumerator() {
    return new Prism360DegreeTargetLockModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class Prism360DegreeTargetLockModeVectorEnumerator : System.Collections.IEnumerator, IDisposable, IEnumerator<Prism360DegreeTargetLockModeProxy> {
    /// <summary>
    /// The enumerator holds a reference to the collection wrapper, so the wrapper is not collected
    /// and its native vector is not freed during enumeration.
    /// </summary>
    private Prism360DegreeTargetLockModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public Prism360DegreeTargetLockModeVectorEnumerator(Prism360DegreeTargetLockModeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }
    // Type-safe iterator Current
    public Prism360DegreeTargetLockModeProxy Current {
      // Current reports errors only through these two checks; the value returned is the element
      // cached by the last successful MoveNext.
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (Prism360DegreeTargetLockModeProxy)currentObject;
      }
    }

    // IEnumerator
    object IEnumerator.Current {
      get {
        return Current;
      }
    }
    /// <summary>
    /// For an empty vector size is 0, so moveOkay is false on the first call and the index stays at
    /// -1.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }
    /// <summary>
    /// Reset and Dispose both put the enumerator back before the first element, so enumeration can
    /// start again from index 0.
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
    uint ret = NativeCallbacks.Prism360DegreeTargetLockModeVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The index goes to native code unchanged, and the int it returns is cast to the enum as is.
  /// </summary>
  public Prism360DegreeTargetLockModeProxy getitem(int index) {
    int ret = NativeCallbacks.Prism360DegreeTargetLockModeVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (Prism360DegreeTargetLockModeProxy)ret;
  }

  /// <summary>
  /// The new empty native vector is owned by this wrapper, and any pending native exception is
  /// thrown before the constructor returns.
  /// </summary>
  public Prism360DegreeTargetLockModeVector() : this(NativeCallbacks.new_Prism360DegreeTargetLockModeVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
