/*
 * Makes a native vector of frame types readable from managed code through Count, an indexer and
 * foreach. Each read is a native call on the stored handle, after which the pending exception
 * store is checked and any recorded exception is thrown. A nested enumerator steps an index upward
 * from -1, re-reading Count each time, and keeps the last fetched element. Dispose deletes the
 * native vector only when this wrapper owns it, and the finalizer calls the same path.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.Imaging;

public class FrameTypeVector : IEnumerable<FrameTypeProxy>
, IEnumerable {
  /// <summary>
  /// Native vector pointer; HandleRef prevents this wrapper from being collected mid-call, and the
  /// handle becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper deletes the native vector on Dispose; the public constructor always
  /// sets it.
  /// </summary>
  protected bool swigCMemOwn;

  internal FrameTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(FrameTypeVector obj) {
    // Maps a null wrapper to a zero pointer for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FrameTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is given up before the delete call, so the native vector is freed once at
          // most.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_FrameTypeVector(swigCPtr);
        }
        // Non-owned vectors are only detached; their native memory stays with the owner.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public FrameTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // A native size query each time; the unsigned size is cast to int.
      return (int)size();
    }
  }

  IEnumerator<FrameTypeProxy> IEnumerable<FrameTypeProxy>.GetEnumerator() {
    return new FrameTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new FrameTypeVectorEnumerator(this);
  }

  /// <summary>
  /// The concrete return type lets foreach use this overload directly.
  /// </summary>
  public FrameTypeVectorEnumerator GetEnumerator() {
    return new FrameTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class FrameTypeVectorEnumerator : IEnumerator<FrameTypeProxy>
, IEnumerator, IDisposable {
    private FrameTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public FrameTypeVectorEnumerator(FrameTypeVector collection) {
      collectionRef = collection;
      // The index starts at -1, before the first element, so MoveNext is needed first.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public FrameTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException(ResourceStrings.GetResource(21570));
        // Checked against the current Count, so after a false MoveNext, Current still returns the
        // last element unless the vector shrank.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException(ResourceStrings.GetResource(21611));
        return (FrameTypeProxy)currentObject;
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
      // For an empty vector 0 < 0 is false, so the index stays -1 and Current keeps throwing.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // Fetched once per step and cached for Current.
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

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_FrameTypeVector_size(swigCPtr);
    // A pending exception left by the native call is thrown in place of the result.
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public FrameTypeProxy getitem(int index) {
    // No managed bounds check; the index goes straight to native code.
    FrameTypeProxy ret = (FrameTypeProxy)VisionNativeMethods.CSharp_FrameTypeVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public FrameTypeVector() : this(VisionNativeMethods.CSharp_new_FrameTypeVector(), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
