/*
 * Presents a native vector of DisplayElementTypeProxy items as a .NET collection that can be
 * enumerated. The object holds a HandleRef to the native vector plus an ownership flag. Only an
 * owning wrapper deletes the vector, from Dispose or the finalizer. The indexer and Count route
 * through getitem and size, and both check NativeCallbacks.PendingException after the native call
 * to turn native errors into thrown exceptions. The nested enumerator walks indices from 0 and
 * asks for Count again each step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class DisplayElementTypeVector : IEnumerable<DisplayElementTypeProxy> {
  /// <summary>
  /// Handle to the native vector. HandleRef keeps this wrapper alive during native calls, and the
  /// handle becomes zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector. It is true only when this wrapper created
  /// the vector or was handed ownership.
  /// </summary>
  protected bool swigCMemOwn;

  internal DisplayElementTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer rather than the
  /// managed side throwing.
  /// </summary>
  internal static HandleRef GetCPtr(DisplayElementTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DisplayElementTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete, so the delete runs at most once even if Dispose
  /// is called again or the finalizer follows.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_DisplayElementTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DisplayElementTypeProxy this[int index]  {
    get {return getitem(index);}
  }

  public int Count {
    // The native size is unsigned and is cast to int, with each access making a native call.
    get {return (int)size();}
  } 

  IEnumerator<DisplayElementTypeProxy> IEnumerable<DisplayElementTypeProxy>.GetEnumerator() {
    return new DisplayElementTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new DisplayElementTypeVectorEnumerator(this);
  }

  public DisplayElementTypeVectorEnumerator GetEnumerator() {
    return new DisplayElementTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class DisplayElementTypeVectorEnumerator : IEnumerator<DisplayElementTypeProxy> 
  {
    private DisplayElementTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public DisplayElementTypeVectorEnumerator(DisplayElementTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public DisplayElementTypeProxy Current {
      get {
        // A -1 index means MoveNext has not yet returned true since construction or Reset.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // This fires only when the native vector became shorter after the current item was read.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (DisplayElementTypeProxy)currentObject;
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
      // Rereading Count lets enumeration stop early if the native vector shrinks. For 2 items,
      // MoveNext returns true twice and then false with the index left at 1.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // Each item is fetched by index at the moment of the move, not copied up front.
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
    // The pending-exception check right after the call turns a native failure into a managed
    // exception before the value is used.
    uint ret = NativeCallbacks.DisplayElementTypeVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public DisplayElementTypeProxy getitem(int index) {
    DisplayElementTypeProxy ret = (DisplayElementTypeProxy)NativeCallbacks.DisplayElementTypeVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Builds an empty native vector owned by this wrapper.
  /// </summary>
  public DisplayElementTypeVector() : this(NativeCallbacks.new_DisplayElementTypeVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
