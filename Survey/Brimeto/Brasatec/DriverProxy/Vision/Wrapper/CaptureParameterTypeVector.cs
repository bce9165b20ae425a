/*
 * Gives managed code read access to a native vector of capture parameter types, with a count, an
 * indexer and foreach support. Size and element reads are native calls on the stored handle, and
 * each one is followed by a check of the pending exception store that rethrows whatever the native
 * call recorded. Iteration is done by a nested enumerator that steps an index from -1 upward and
 * holds the last fetched element. The wrapper deletes the native vector on Dispose or finalization
 * only if it owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.Imaging;

public class CaptureParameterTypeVector : IEnumerable<CaptureParameterTypeProxy>
, IEnumerable {
  /// <summary>
  /// Handle to the native vector; HandleRef keeps this object alive during each native call, and
  /// the handle is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: true means this wrapper is responsible for deleting the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal CaptureParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(CaptureParameterTypeVector obj) {
    // Lets callers pass a null wrapper; native code then receives a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CaptureParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking makes concurrent Dispose calls, such as an explicit call racing the finalizer, run
    // one at a time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is dropped before deleting, which makes repeated Dispose calls harmless.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_CaptureParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every Dispose path, so the finalizer is skipped once the object has been disposed
      // explicitly.
      GC.SuppressFinalize(this);
    }
  }

  public CaptureParameterTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Each access asks the native vector for its size; the unsigned result is cast to int.
      return (int)size();
    }
  }

  IEnumerator<CaptureParameterTypeProxy> IEnumerable<CaptureParameterTypeProxy>.GetEnumerator() {
    return new CaptureParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CaptureParameterTypeVectorEnumerator(this);
  }

  /// <summary>
  /// Public, concrete-typed overload that foreach uses directly; the two explicit interface
  /// versions above return the same enumerator for interface callers.
  /// </summary>
  public CaptureParameterTypeVectorEnumerator GetEnumerator() {
    return new CaptureParameterTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class CaptureParameterTypeVectorEnumerator : IEnumerator<CaptureParameterTypeProxy>
, IEnumerator, IDisposable {
    private CaptureParameterTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public CaptureParameterTypeVectorEnumerator(CaptureParameterTypeVector collection) {
      collectionRef = collection;
      // Starts before the first element; MoveNext must be called before Current.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public CaptureParameterTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException(ResourceStrings.GetResource(21570));
        // Checked against the live Count, so after MoveNext returns false Current still yields the
        // last element unless the vector has shrunk.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException(ResourceStrings.GetResource(21611));
        return (CaptureParameterTypeProxy)currentObject;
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
      // True only while a next index exists; for an empty vector the first call returns false and
      // the index stays -1.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    /// <summary>
    /// Returns to the starting state, so the next MoveNext begins again at index 0.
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
    uint ret = VisionNativeMethods.CSharp_CaptureParameterTypeVector_size(swigCPtr);
    // The pending exception store is checked after the native call; if something is pending it is
    // taken and thrown in place of the result.
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public CaptureParameterTypeProxy getitem(int index) {
    // The native element is cast to the proxy type; an error from the native call is rethrown on
    // the next line.
    CaptureParameterTypeProxy ret = (CaptureParameterTypeProxy)VisionNativeMethods.CSharp_CaptureParameterTypeVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public CaptureParameterTypeVector() : this(VisionNativeMethods.CSharp_new_CaptureParameterTypeVector(), true) {
    // Ownership is set to true by the chained constructor before this check runs.
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
