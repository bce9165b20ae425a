/*
 * Wraps a native vector of video stream modes behind a handle so managed code can read its items
 * by index and enumerate them with foreach. Every native call is followed by a check of a
 * pending-exception store, so errors raised on the native side are rethrown as managed exceptions.
 * The ownership flag decides whether Dispose, or the finalizer, deletes the native vector.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class VideoStreamModeVector : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<VideoStreamModeProxy>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VideoStreamModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle rather than throwing.
  /// </summary>
  internal static HandleRef GetHandle(VideoStreamModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VideoStreamModeVector() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed after it, so a second
  /// Dispose, whether explicit or from the finalizer, frees nothing twice. Wrappers built with
  /// cMemoryOwn false never delete the native vector.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_VideoStreamModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VideoStreamModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Size is unsigned on the native side; the cast to int assumes the count fits.
      return (int)Size();
    }
  }

  System.Collections.Generic.IEnumerator<VideoStreamModeProxy> System.Collections.Generic.IEnumerable<VideoStreamModeProxy>.GetEnumerator() {
    return new VideoStreamModeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new VideoStreamModeVectorEnumerator(this);
  }

  public VideoStreamModeVectorEnumerator GetEnumerator() {
    return new VideoStreamModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class VideoStreamModeVectorEnumerator : System.Collections.IEnumerator
      , IDisposable
 , System.Collections.Generic.IEnumerator<VideoStreamModeProxy>
  {
    private VideoStreamModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public VideoStreamModeVectorEnumerator(VideoStreamModeVector collection) {
      collectionRef = collection;
      // -1 marks an enumeration that has not started; the first MoveNext moves to index 0.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public VideoStreamModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // After MoveNext returns false the index stays on the last item, so this only throws if
        // the vector has shrunk below the current position since that item was fetched.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (VideoStreamModeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read from native code on every step. With 3 items, the first three calls move to
      // 0, 1 and 2, caching each item, and the fourth returns false.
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
      currentObject = null;
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint Size() {
    uint ret = VisionNativeMethods.CSharp_VideoStreamModeVector_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public VideoStreamModeProxy getitem(int index) {
    VideoStreamModeProxy ret = (VideoStreamModeProxy)VisionNativeMethods.CSharp_VideoStreamModeVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public VideoStreamModeVector() : this(VisionNativeMethods.CSharp_new_VideoStreamModeVector(), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
