/*
 * Wraps a native vector of camera information entries so managed code can count it, index it and
 * foreach over it. Each read calls VisionNativeMethods with the held handle and then checks the
 * pending exception store, so a native error surfaces as a managed exception where the call was
 * made. The nested enumerator walks indices 0 to Count-1 and caches each element as it is fetched.
 * Dispose deletes the native vector only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.Imaging;

public class CameraInformationVector : IEnumerable<CameraInformationProxy>
, IEnumerable {
  /// <summary>
  /// Native pointer kept in a HandleRef so this wrapper stays reachable until each native call that
  /// uses it returns; it is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vector; the public constructor sets it, and the
  /// internal constructor takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal CameraInformationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(CameraInformationVector obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer rather than
    // a managed exception being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CameraInformationVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the delete so a second Dispose, or the finalizer after an explicit
          // Dispose, cannot delete the same native vector twice.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_CameraInformationVector(swigCPtr);
        }
        // A non-owning wrapper only forgets the pointer here and leaves the native object to its
        // owner.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CameraInformationProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Read from native code on every access, so it always reflects the vector's current length.
      return (int)size();
    }
  }

  IEnumerator<CameraInformationProxy> IEnumerable<CameraInformationProxy>.GetEnumerator() {
    return new CameraInformationVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CameraInformationVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public overload by pattern and gets the concrete enumerator type.
  /// </summary>
  public CameraInformationVectorEnumerator GetEnumerator() {
    return new CameraInformationVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class CameraInformationVectorEnumerator : IEnumerator<CameraInformationProxy>
, IEnumerator, IDisposable {
    private CameraInformationVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public CameraInformationVectorEnumerator(CameraInformationVector collection) {
      collectionRef = collection;
      // -1 means before the first MoveNext, and Current throws in that state.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public CameraInformationProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException(ResourceStrings.GetResource(21570));
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException(ResourceStrings.GetResource(21611));
        return (CameraInformationProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is re-read on every step, so a vector that shrinks mid-walk ends the loop early.
      // With Count 2 the calls return true (index 0), true (index 1), then false with the index
      // left at 1.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // Fetched once and cached, so Current does not call getitem again.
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
    uint ret = VisionNativeMethods.CSharp_CameraInformationVector_size(swigCPtr);
    // Any exception the native call left in the pending store is taken and thrown, and the
    // returned size is discarded.
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public CameraInformationProxy getitem(int index) {
    // The index goes to native code unchanged; no bounds check is made on the managed side.
    CameraInformationProxy ret = (CameraInformationProxy)VisionNativeMethods.CSharp_CameraInformationVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public CameraInformationVector() : this(VisionNativeMethods.CSharp_new_CameraInformationVector(), true) {
    // The handle is already stored as owned when this check runs, so if it throws, the finalizer
    // still disposes the wrapper.
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
