/*
 * Presents a native vector of GreenHighPowerLaserModeProxy items as an IEnumerable collection. The
 * wrapper keeps a HandleRef to the native vector and a flag saying whether it owns it. Dispose,
 * also called by the finalizer, deletes the native vector only when owned and then zeroes the
 * handle. Count and the indexer go through size and getitem. Both call NativeCallbacks and rethrow
 * any exception the native side left pending. The nested enumerator reads items lazily by index
 * and checks the native size on each step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class GreenHighPowerLaserModeVector : IEnumerable, IEnumerable<GreenHighPowerLaserModeProxy> {
  /// <summary>
  /// Native vector address, kept in a HandleRef so the wrapper is not collected in the middle of a
  /// call. It is set to zero on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True if this wrapper is responsible for deleting the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer. Ownership follows cMemoryOwn, so a borrowed vector is never
  /// deleted by this wrapper.
  /// </summary>
  internal GreenHighPowerLaserModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero handle for passing to native code.
  /// </summary>
  internal static HandleRef GetCPtr(GreenHighPowerLaserModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GreenHighPowerLaserModeVector() {
    Dispose();
  }

  /// <summary>
  /// Setting swigCMemOwn to false before deleting, then zeroing the handle, makes later Dispose
  /// calls or a finalizer run do nothing to the native side.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_GreenHighPowerLaserModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GreenHighPowerLaserModeProxy this[int index]  {
    get {return getitem(index);}
  }

  public int Count {
    // Each read calls the native size and narrows the unsigned result to int.
    get {return (int)size();}
  } 

  IEnumerator<GreenHighPowerLaserModeProxy> IEnumerable<GreenHighPowerLaserModeProxy>.GetEnumerator() {
    return new GreenHighPowerLaserModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new GreenHighPowerLaserModeVectorEnumerator(this);
  }

  public GreenHighPowerLaserModeVectorEnumerator GetEnumerator() {
    return new GreenHighPowerLaserModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class GreenHighPowerLaserModeVectorEnumerator : IEnumerator<GreenHighPowerLaserModeProxy> {
    private GreenHighPowerLaserModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public GreenHighPowerLaserModeVectorEnumerator(GreenHighPowerLaserModeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public GreenHighPowerLaserModeProxy Current {
      get {
        // -1 is the position before the first item, set by the constructor, Reset and Dispose.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // After MoveNext returns false the index stays on the last item, so this only throws if
        // the vector has since shrunk.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (GreenHighPowerLaserModeProxy)currentObject;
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
      // Size is taken fresh each time, so items added or removed on the native side change where
      // enumeration ends. With 0 items the first call returns false and the index stays at -1.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // The item is fetched from the native vector only when the enumerator advances to it.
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
    // Native errors are reported as a pending exception, which is taken and thrown here before the
    // size is returned.
    uint ret = NativeCallbacks.GreenHighPowerLaserModeVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public GreenHighPowerLaserModeProxy getitem(int index) {
    GreenHighPowerLaserModeProxy ret = (GreenHighPowerLaserModeProxy)NativeCallbacks.GreenHighPowerLaserModeVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Allocates a new empty native vector and takes ownership of it.
  /// </summary>
  public GreenHighPowerLaserModeVector() : this(NativeCallbacks.new_GreenHighPowerLaserModeVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
