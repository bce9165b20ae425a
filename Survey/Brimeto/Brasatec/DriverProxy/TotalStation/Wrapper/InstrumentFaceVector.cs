/*
 * Gives managed access to a native vector of InstrumentFaceProxy values through an indexer, a
 * Count and a typed enumerator. Every item read and every size check goes to native code through
 * getitem and size, and each call is followed by a pending-exception check. The enumerator
 * re-reads Count on each step and caches the item it fetched.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class InstrumentFaceVector : IEnumerable, IEnumerable<InstrumentFaceProxy> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for vectors made by the public constructor; Dispose then deletes the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal InstrumentFaceVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(InstrumentFaceVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InstrumentFaceVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.delete_InstrumentFaceVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public InstrumentFaceProxy this[int index]  {
    get {
      // No managed copy of the items is held, so each indexer read is a native call.
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Converts the native unsigned size to int for the collection interfaces.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<InstrumentFaceProxy> IEnumerable<InstrumentFaceProxy>.GetEnumerator() {
    return new InstrumentFaceVectorEnumerator(this);
  }

  System.Collections.IEnumerator IEnumerable.GetEnumerator() {
    return new InstrumentFaceVectorEnumerator(this);
  }

  /// <summary>
  /// foreach picks this public method, so loops use the concrete enumerator without going through
  /// the interfaces.
  /// </summary>
  public InstrumentFaceVectorEnumerator GetEnumerator() {
    return new InstrumentFaceVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class InstrumentFaceVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<InstrumentFaceProxy> {
    private InstrumentFaceVector collectionRef;
    /// <summary>
    /// A value of -1 means before the first element; after a successful MoveNext the value lies
    /// between 0 and Count - 1.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the item fetched by MoveNext, so reading Current makes no native call.
    /// </summary>
    private object currentObject;

    public InstrumentFaceVectorEnumerator(InstrumentFaceVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public InstrumentFaceProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (InstrumentFaceProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With Count 2, MoveNext moves the index from -1 to 0 and from 0 to 1, both returning true;
      // at index 1, 2 < 2 is false, so it returns false and the index stays at 1.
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
    /// Only resets the position; the vector itself is left alone.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeCallbacks.InstrumentFaceVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public InstrumentFaceProxy getitem(int index) {
    int cPtr = NativeCallbacks.InstrumentFaceVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The native value arrives as an int and becomes the enum through Enum.ToObject, which also
    // accepts values that are not named members.
    return (InstrumentFaceProxy)Enum.ToObject(typeof(InstrumentFaceProxy), cPtr);
  }

  /// <summary>
  /// Creates a native vector that this wrapper owns.
  /// </summary>
  public InstrumentFaceVector() : this(NativeCallbacks.new_InstrumentFaceVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }
}

}
