/*
 * Presents a native vector of GreenHighPowerLaserStateProxy items as a read-only .NET collection
 * that can be enumerated. A HandleRef holds the native address and a flag records whether this
 * wrapper owns it. Dispose frees the native vector through NativeCallbacks only when owned, and
 * the finalizer calls Dispose too. Every read, whether Count, the indexer or enumeration, goes
 * through size or getitem. Each of these makes a native call and then rethrows any pending native
 * exception. The nested enumerator keeps a position and fetches one item per MoveNext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class GreenHighPowerLaserStateVector : IEnumerable, IEnumerable<GreenHighPowerLaserStateProxy> {
  /// <summary>
  /// Address of the native vector. The HandleRef ties this wrapper's lifetime to native calls that
  /// use it, and it is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Records whether Dispose must delete the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a native pointer without copying the vector. cMemoryOwn decides whether this wrapper
  /// will free it.
  /// </summary>
  internal GreenHighPowerLaserStateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a possibly null wrapper into a handle for native calls, using a zero handle for null.
  /// </summary>
  internal static HandleRef GetCPtr(GreenHighPowerLaserStateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GreenHighPowerLaserStateVector() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag first and then the handle keeps the native delete from running
  /// twice across repeated Dispose calls and the finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_GreenHighPowerLaserStateVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GreenHighPowerLaserStateProxy this[int index]  {
    get {return getitem(index);}
  }

  public int Count {
    // Count is not cached; every access asks the native vector and casts its unsigned size to int.
    get {return (int)size();}
  } 

  IEnumerator<GreenHighPowerLaserStateProxy> IEnumerable<GreenHighPowerLaserStateProxy>.GetEnumerator() {
    return new GreenHighPowerLaserStateVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new GreenHighPowerLaserStateVectorEnumerator(this);
  }

  public GreenHighPowerLaserStateVectorEnumerator GetEnumerator() {
    return new GreenHighPowerLaserStateVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class GreenHighPowerLaserStateVectorEnumerator : IEnumerator<GreenHighPowerLaserStateProxy> {
    private GreenHighPowerLaserStateVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public GreenHighPowerLaserStateVectorEnumerator(GreenHighPowerLaserStateVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public GreenHighPowerLaserStateProxy Current {
      get {
        // The enumerator starts at -1 and returns there on Reset or Dispose, so Current is invalid
        // until MoveNext succeeds.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // This check can only trip when the native vector has shrunk below the current position.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (GreenHighPowerLaserStateProxy)currentObject;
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
      // Count is reread every step. For 4 items the index goes 0 to 3, and the fifth call finds 4
      // < 4 false, returns false and keeps the index at 3.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // The item is read from the native side when the enumerator advances, not captured in
        // advance.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    // Type-safe Reset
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
    // The pending-exception check must run straight after the native call, so a failure is thrown
    // before any result is used.
    uint ret = NativeCallbacks.GreenHighPowerLaserStateVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public GreenHighPowerLaserStateProxy getitem(int index) {
    GreenHighPowerLaserStateProxy ret = (GreenHighPowerLaserStateProxy)NativeCallbacks.GreenHighPowerLaserStateVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns and later deletes.
  /// </summary>
  public GreenHighPowerLaserStateVector() : this(NativeCallbacks.new_GreenHighPowerLaserStateVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
