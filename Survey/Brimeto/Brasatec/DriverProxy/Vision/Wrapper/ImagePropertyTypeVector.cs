/*
 * Exposes a native vector of image-property types as a read-only managed sequence. Count and the
 * indexer each call into the native side. The nested enumerator walks indices from zero and
 * re-reads Count on every step. Instances are made by this assembly from a pointer, or by the
 * public constructor, which creates and owns a new native vector.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ImagePropertyTypeVector : IEnumerable<ImagePropertyTypeProxy> {
  private HandleRef swigCPtr;
  /// <summary>
  /// When set, Dispose or the finalizer deletes the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only this assembly can wrap an existing pointer.
  /// </summary>
  internal ImagePropertyTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ImagePropertyTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImagePropertyTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ImagePropertyTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ImagePropertyTypeProxy this[int index] {
      get {
          return getitem(index);
      }
  }
  /// <summary>
  /// Each read is a native call, so a loop that tests Count pays that cost on every pass.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }
  IEnumerator<ImagePropertyTypeProxy> IEnumerable<ImagePropertyTypeProxy>.GetEnumerator() {
    return new ImagePropertyTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ImagePropertyTypeVectorEnumerator(this);
  }

  /// <summary>
  /// Returning the concrete enumerator lets foreach bind to it directly rather than going through
  /// the interface.
  /// </summary>
  public ImagePropertyTypeVectorEnumerator GetEnumerator() {
    return new ImagePropertyTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ImagePropertyTypeVectorEnumerator : IEnumerator<ImagePropertyTypeProxy>
  {
      private ImagePropertyTypeVector collectionRef;
      /// <summary>
      /// Holds -1 before the first MoveNext and after Reset or Dispose.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Holds the element read by the last successful MoveNext, so Current makes no native call.
      /// </summary>
      private object currentObject;

      public ImagePropertyTypeVectorEnumerator(ImagePropertyTypeVector collection)
      {
          collectionRef = collection;
          currentIndex = -1;
          currentObject = null;
      }

      // Type-safe iterator Current
      public ImagePropertyTypeProxy Current
      {
          get
          {
              if (currentIndex == -1)
                  throw new InvalidOperationException("Enumeration not started.");
              // After MoveNext returns false the index stays on the last element, so this throws
              // only if the vector has shrunk. With two elements the index goes -1, 0, 1; the
              // third MoveNext fails, and Current still returns element 1.
              if (currentIndex > collectionRef.Count - 1)
                  throw new InvalidOperationException("Enumeration finished.");
              return (ImagePropertyTypeProxy)currentObject;
          }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current
      {
          get
          {
              return Current;
          }
      }

      public bool MoveNext()
      {
          int size = collectionRef.Count;
          // Count is read again on each step, so a change in the native vector's size during
          // enumeration changes where the enumeration stops.
          bool moveOkay = (currentIndex+1 < size);
          if (moveOkay)
          {
              currentIndex++;
              currentObject = collectionRef[currentIndex];
          }
          return moveOkay;
      }

      public void Reset()
      {
          currentIndex = -1;
          currentObject = null;
      }

      /// <summary>
      /// Resets the position only; the vector itself is not disposed.
      /// </summary>
      public void Dispose()
      {
          currentIndex  = -1;
          currentObject = null;
      }
  }

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_ImagePropertyTypeVector_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public ImagePropertyTypeProxy getitem(int index) {
    // There is no managed range check on the index; any error the native side records is thrown by
    // the next line.
    int ret = VisionNativeMethods.CSharp_ImagePropertyTypeVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return (ImagePropertyTypeProxy)ret;
  }

  public ImagePropertyTypeVector() : this(VisionNativeMethods.CSharp_new_ImagePropertyTypeVector(), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
