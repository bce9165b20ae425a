/*
 * Wraps a native vector of image capture parameters as a read-only .NET collection, exposing only
 * its size and indexed reads. The wrapper holds a native pointer and an ownership flag. Dispose,
 * called directly or from the finalizer, deletes the native vector only when that flag is set.
 * Count, the indexer and the nested enumerator all go through size() and getitem(), and each of
 * these rethrows any pending native exception after its call.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.Imaging;

public class IImageCaptureParameterVector : IEnumerable, IEnumerable<IImageCaptureParameterProxy>  {
  /// <summary>
  /// Native pointer wrapped in HandleRef so this proxy stays reachable while a native call uses it;
  /// Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this proxy must delete the native vector; the public constructor sets it to
  /// true.
  /// </summary>
  protected bool swigCMemOwn;

  internal IImageCaptureParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector maps to a zero handle, so callers can pass null to native code without a
  /// separate check.
  /// </summary>
  internal static HandleRef GetCPtr(IImageCaptureParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureParameterVector() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before the delete call and the handle is zeroed afterwards, so a second
  /// Dispose, such as one from the finalizer, finds a zero handle and does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImageCaptureParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IImageCaptureParameterProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int) size();
    }
  }

	IEnumerator<IImageCaptureParameterProxy> IEnumerable<IImageCaptureParameterProxy>.GetEnumerator() {
		return new IImageCaptureParameterVectorEnumerator(this);
	}

	IEnumerator IEnumerable.GetEnumerator() {
		return new IImageCaptureParameterVectorEnumerator(this);
	}

	public IImageCaptureParameterVectorEnumerator GetEnumerator() {
		return new IImageCaptureParameterVectorEnumerator(this);
	}

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class IImageCaptureParameterVectorEnumerator : System.Collections.IEnumerator, System.IDisposable, IEnumerator<IImageCaptureParameterProxy> {
    private IImageCaptureParameterVector collectionRef;
    /// <summary>
    /// -1 means positioned before the first element; MoveNext advances it one step at a time.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Element fetched by the last MoveNext; Current returns this cached proxy rather than reading
    /// the native vector again.
    /// </summary>
    private object currentObject;

    public IImageCaptureParameterVectorEnumerator(IImageCaptureParameterVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public IImageCaptureParameterProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is read again here, so if the native vector has shrunk below currentIndex since
        // MoveNext, Current throws instead of returning the stale element.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IImageCaptureParameterProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Size is read again on every call, so elements appended during enumeration are visited.
      // Example: with size 2 and currentIndex 1, the test 2 < 2 is false, so the index stays at 1
      // and false is returned.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;;
    }
    
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_IImageCaptureParameterVector_size(swigCPtr);
    // Native errors are stored rather than thrown across the boundary; this check rethrows them
    // here and drops the returned value.
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public IImageCaptureParameterProxy getitem(int index) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImageCaptureParameterVector_getitem(swigCPtr, index);
    // Element proxies are created with ownership false, so disposing one never deletes its native
    // element, which stays with the vector; a zero pointer yields null.
    IImageCaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageCaptureParameterProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector owned by this proxy; the pending-exception check runs after the
  /// chained constructor has stored the pointer.
  /// </summary>
  public IImageCaptureParameterVector() : this(VisionNativeMethods.CSharp_new_IImageCaptureParameterVector(), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
