/*
 * Exposes a native vector of frame rates to managed code as a read-only, indexable and enumerable
 * collection. Every size or element read is a native call on the stored handle, followed by a
 * check of the pending exception store that rethrows a recorded native error. The nested
 * enumerator fetches one element per MoveNext and hands back the cached value from Current. The
 * native vector is deleted on Dispose or finalization only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.Imaging;

public class FrameRateVector : IEnumerable<FrameRateProxy>
, IEnumerable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call; the handle is
  /// reset to zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Owning flag; when false, Dispose leaves the native vector alive.
  /// </summary>
  protected bool swigCMemOwn;

  internal FrameRateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(FrameRateVector obj) {
    // A null wrapper becomes a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FrameRateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Set false before the delete, so a repeated Dispose cannot free the native vector
          // again.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_FrameRateVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After an explicit Dispose the finalizer is suppressed, so cleanup is not repeated.
      GC.SuppressFinalize(this);
    }
  }

  public FrameRateProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Queried from native code on each access; the unsigned size is cast to int.
      return (int)size();
    }
  }

  IEnumerator<FrameRateProxy> IEnumerable<FrameRateProxy>.GetEnumerator() {
    return new FrameRateVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new FrameRateVectorEnumerator(this);
  }

  /// <summary>
  /// foreach picks this concrete-typed overload by pattern instead of the interface versions.
  /// </summary>
  public FrameRateVectorEnumerator GetEnumerator() {
    return new FrameRateVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class FrameRateVectorEnumerator : IEnumerator<FrameRateProxy>
, IEnumerator, IDisposable {
    private FrameRateVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public FrameRateVectorEnumerator(FrameRateVector collection) {
      collectionRef = collection;
      // -1 is the before-first position; Current throws until MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public FrameRateProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException(ResourceStrings.GetResource(21570));
        // Uses the live Count, so an element cached before the vector shrank is rejected here.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException(ResourceStrings.GetResource(21611));
        return (FrameRateProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Re-read on each call: with Count 3 the calls move the index to 0, 1 and 2, and the fourth
      // call returns false.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // Cached so Current costs one size query and no element fetch.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Resets this enumerator only; the vector it walks is not disposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_FrameRateVector_size(swigCPtr);
    // If native code left an exception pending, it is taken and thrown here and the size is
    // discarded.
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public FrameRateProxy getitem(int index) {
    // The index is passed to native code as is; any failure the native call records is rethrown
    // below.
    FrameRateProxy ret = (FrameRateProxy)VisionNativeMethods.CSharp_FrameRateVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public FrameRateVector() : this(VisionNativeMethods.CSharp_new_FrameRateVector(), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
