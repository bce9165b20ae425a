/*
 * Presents a native vector of measurement types as a read-only enumerable collection. Count and
 * the indexer forward to size and getitem, which query the native vector on every call and convert
 * each stored int into the enum. The nested enumerator walks the indexes from zero, asking for the
 * current Count at each step. Owned native vectors are deleted by Dispose, which the finalizer
 * also calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class MeasurementTypeVector : IEnumerable<MeasurementTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer instead of a
  /// managed exception.
  /// </summary>
  internal static HandleRef GetCPtr(MeasurementTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal MeasurementTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~MeasurementTypeVector() {
    Dispose();
  }

  /// <summary>
  /// The native vector is deleted only when this wrapper owns it; the handle is zeroed either way,
  /// so later calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if ( swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_MeasurementTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public MeasurementTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// The native size is unsigned and is cast to int here, so each read crosses into native code.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<MeasurementTypeProxy> IEnumerable<MeasurementTypeProxy>.GetEnumerator() {
    return new MeasurementTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new MeasurementTypeVectorEnumerator(this);
  }

  /// <summary>
  /// The public, strongly typed GetEnumerator lets foreach use the nested enumerator directly; the
  /// two explicit interface versions return the same kind of object.
  /// </summary>
  public MeasurementTypeVectorEnumerator GetEnumerator() {
    return new MeasurementTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class MeasurementTypeVectorEnumerator : System.Collections.IEnumerator, IDisposable, IEnumerator<MeasurementTypeProxy> {
    private MeasurementTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public MeasurementTypeVectorEnumerator(MeasurementTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }
    // Type-safe iterator Current
    public MeasurementTypeProxy Current {
      get {
        // The -1 index means MoveNext has not yet succeeded, either after construction or after
        // Reset or Dispose.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (MeasurementTypeProxy)currentObject;
      }
    }

    // IEnumerator
    object IEnumerator.Current {
      get {
        return Current;
      }
    }
    /// <summary>
    /// Count is read afresh on each call. For a vector of 3, calls move the index to 0, 1 and 2 and
    /// return true, then the fourth call finds 2+1 &lt; 3 false and returns false.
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
    uint ret = NativeCallbacks.MeasurementTypeVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The index is passed unchanged to native code, and the returned int is cast to the enum without
  /// checking that it names a defined member.
  /// </summary>
  public MeasurementTypeProxy getitem(int index) {
    int ret = NativeCallbacks.MeasurementTypeVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (MeasurementTypeProxy)ret;
  }

  public MeasurementTypeVector() : this(NativeCallbacks.new_MeasurementTypeVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
