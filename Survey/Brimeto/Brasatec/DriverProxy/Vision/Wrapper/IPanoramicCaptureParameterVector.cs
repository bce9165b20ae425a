/*
 * Presents a native vector of panoramic capture parameters as a read-only enumerable collection.
 * Count and the indexer call size and getitem, which go to VisionNativeMethods and rethrow any
 * pending native exception. The nested enumerator walks indices from 0 through Count-1 by way of
 * the indexer. Only the public parameterless constructor creates and owns a new native vector; the
 * internal constructor wraps an existing pointer with the ownership it is given.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IPanoramicCaptureParameterVector : IEnumerable, IEnumerable<IPanoramicCaptureParameterProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IPanoramicCaptureParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IPanoramicCaptureParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramicCaptureParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IPanoramicCaptureParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each access builds a fresh wrapper, so repeated reads of one index give distinct objects that
  /// still compare equal by address.
  /// </summary>
  public IPanoramicCaptureParameterProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<IPanoramicCaptureParameterProxy> System.Collections.Generic.IEnumerable<IPanoramicCaptureParameterProxy>.GetEnumerator() {
    return new IPanoramicCaptureParameterVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IPanoramicCaptureParameterVectorEnumerator(this);
  }

  public IPanoramicCaptureParameterVectorEnumerator GetEnumerator() {
    return new IPanoramicCaptureParameterVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class IPanoramicCaptureParameterVectorEnumerator : IEnumerator, IEnumerator<IPanoramicCaptureParameterProxy>
    {
    private IPanoramicCaptureParameterVector collectionRef;
    /// <summary>
    /// -1 means not started; MoveNext advances it before fetching the element.
    /// </summary>
    private int currentIndex;
    private object currentObject;
    public IPanoramicCaptureParameterVectorEnumerator(IPanoramicCaptureParameterVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public IPanoramicCaptureParameterProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumerator not started.");
        // Count is read from the native vector each time, so this check fires only if the vector
        // has shrunk below currentIndex; after MoveNext returns false, the index stays on the last
        // element.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumerator reached the end of the collection.");
        return (IPanoramicCaptureParameterProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Example with Count 2: the first two calls move the index to 0 and then 1, and the third
      // call finds 1+1 < 2 false and returns false without changing the index or the current
      // object.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) ? true : false;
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
    /// Resets state only; the enumerator does not own the vector and leaves it undisposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
    }


  public IPanoramicCaptureParameterVector() : this(VisionNativeMethods.CSharp_new_IPanoramicCaptureParameterVector(), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_IPanoramicCaptureParameterVector_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public IPanoramicCaptureParameterProxy getitem(int index) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IPanoramicCaptureParameterVector_getitem(swigCPtr, index);
    // Elements come back as non-owning wrappers, and a zero native pointer gives null.
    IPanoramicCaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IPanoramicCaptureParameterProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
