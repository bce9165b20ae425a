/*
 * Presents a native vector of capture-parameter proxies as a .NET IList, passing every size query,
 * element access and edit to VisionNativeMethods through the handle in swigCPtr. After each native
 * call the wrapper checks PendingExceptionStore and rethrows any exception the native side
 * recorded, so a native failure surfaces as a managed exception right after the call. Elements
 * read back are wrapped in new ICaptureParameterProxy objects created with cMemoryOwn false, while
 * vectors returned by GetRange and Repeat own their native memory. Dispose, called directly or
 * from the finalizer, deletes an owned native vector once and zeroes the handle. A nested
 * enumerator walks the elements by index and stops when the count changes.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using App.Imaging;

public class ICaptureParameterVector : IEnumerable, IEnumerable<ICaptureParameterProxy>, IList<ICaptureParameterProxy>, ICollection<ICaptureParameterProxy>, IDisposable  {
  /// <summary>
  /// The HandleRef ties the native pointer to this wrapper so the wrapper stays reachable during a
  /// native call; Dispose replaces it with a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes it, and GetRange
  /// and Repeat pass true.
  /// </summary>
  internal ICaptureParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so calls that take another vector (AddRange,
  /// InsertRange, SetRange, the copy constructor) pass a null pointer instead of throwing here.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef GetCPtr(ICaptureParameterVector obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routes finalization to Dispose so an owned native vector that was never disposed is still
  /// freed.
  /// </summary>
  ~ICaptureParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps two concurrent Dispose calls from both passing the handle and ownership
    // checks.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterVector(swigCPtr);
        }
        // The handle is zeroed whether or not the memory was owned, so later native calls receive
        // a zero pointer.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Chains to the parameterless constructor, so the empty native vector exists before the null
    /// check and before any Add; each element is cast during foreach, and a non-proxy element
    /// throws InvalidCastException with the earlier elements already added.
    /// </summary>
    public ICaptureParameterVector(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ICaptureParameterProxy element in c) {
        this.Add(element);
      }
    }

    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// The getter goes through getitem and the setter through setitem; bounds are checked on the
    /// native side and reported through the pending-exception check.
    /// </summary>
    public ICaptureParameterProxy this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// Setting a value below Count throws; otherwise it reserves. With Count 5, setting 3 throws,
    /// and setting 10 calls reserve(10).
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    /// <summary>
    /// The native size is unsigned and is cast to int here.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    /// <summary>
    /// Copies the whole vector to the start of the array through the four-argument overload.
    /// </summary>
    public void CopyTo(ICaptureParameterProxy[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    /// <summary>
    /// Copies the whole vector starting at arrayIndex through the four-argument overload.
    /// </summary>
    public void CopyTo(ICaptureParameterProxy[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Validates all arguments before copying anything. With Count 4, index 2 and count 3, 2+3
    /// exceeds 4 and the call throws. Elements come from getitemcopy, whereas the indexer uses
    /// getitem.
    /// </summary>
    public void CopyTo(int index, ICaptureParameterProxy[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// This explicit implementation and the non-generic one below serve interface callers; foreach
    /// on the concrete type binds to the public overload. All three return a new enumerator.
    /// </summary>
    IEnumerator<ICaptureParameterProxy> IEnumerable<ICaptureParameterProxy>.GetEnumerator() {
      return new ICaptureParameterVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new ICaptureParameterVectorEnumerator(this);
    }

    public ICaptureParameterVectorEnumerator GetEnumerator() {
      return new ICaptureParameterVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class ICaptureParameterVectorEnumerator : IEnumerator, IDisposable, IEnumerator<ICaptureParameterProxy> {
      /// <summary>
      /// The vector being walked; the enumerator reads Count and the indexer from it on each step.
      /// </summary>
      private ICaptureParameterVector collectionRef;
      /// <summary>
      /// -1 means enumeration has not started; MoveNext and Reset depend on this starting value.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Holds the element read by the last successful MoveNext; null after a failed move or a
      /// reset.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Snapshot of Count taken at construction, used to detect added or removed elements.
      /// </summary>
      private int currentSize;

      public ICaptureParameterVectorEnumerator(ICaptureParameterVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ICaptureParameterProxy Current {
        // The checks run in order: not started, past the end, then no current object. A failed
        // MoveNext clears the current object, so Current then throws.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ICaptureParameterProxy)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Count is read fresh on every call, and the move succeeds only if another element exists
      /// and the size still equals the snapshot. With a snapshot of 3 and one element added after
      /// the first move, size is 4, so MoveNext returns false and Current throws "Collection
      /// modified."
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// The position is cleared before the size check, and the snapshot is not refreshed, so after
      /// a size change every Reset throws.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the enumerator's position; the vector itself is untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Creates an empty owned native vector, then rethrows any native exception raised while creating
  /// it.
  /// </summary>
  public ICaptureParameterVector() : this(VisionNativeMethods.CSharp_new_ICaptureParameterVector__SWIG_0(), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// Copies another vector natively; a null argument passes a zero pointer through GetCPtr.
  /// </summary>
  public ICaptureParameterVector(ICaptureParameterVector other) : this(VisionNativeMethods.CSharp_new_ICaptureParameterVector__SWIG_1(ICaptureParameterVector.GetCPtr(other)), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// Creates an owned native vector, passing capacity to the native constructor.
  /// </summary>
  public ICaptureParameterVector(int capacity) : this(VisionNativeMethods.CSharp_new_ICaptureParameterVector__SWIG_2(capacity), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// Backs Count and the Capacity check.
  /// </summary>
  private uint size() {
    uint ret = VisionNativeMethods.CSharp_ICaptureParameterVector_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  private uint capacity() {
    uint ret = VisionNativeMethods.CSharp_ICaptureParameterVector_capacity(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  private void reserve(uint n) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_reserve(swigCPtr, n);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// Wraps the native pointer without ownership, so disposing the returned proxy leaves the
  /// vector's memory alone; a zero pointer becomes null.
  /// </summary>
  private ICaptureParameterProxy getitemcopy(int index) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterVector_getitemcopy(swigCPtr, index);
    ICaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same wrapping as getitemcopy but through the native getitem call, used by the indexer and the
  /// enumerator.
  /// </summary>
  private ICaptureParameterProxy getitem(int index) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterVector_getitem(swigCPtr, index);
    ICaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// A null val is passed as a zero pointer through GetCPtr.
  /// </summary>
  private void setitem(int index, ICaptureParameterProxy val) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_setitem(swigCPtr, index, ICaptureParameterProxy.GetCPtr(val));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public void AddRange(ICaptureParameterVector values) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_AddRange(swigCPtr, ICaptureParameterVector.GetCPtr(values));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// The returned vector owns its native memory, so the caller should dispose it.
  /// </summary>
  public ICaptureParameterVector GetRange(int index, int count) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterVector_GetRange(swigCPtr, index, count);
    ICaptureParameterVector ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVector(cPtr, true);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public void Insert(int index, ICaptureParameterProxy x) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_Insert(swigCPtr, index, ICaptureParameterProxy.GetCPtr(x));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public void InsertRange(int index, ICaptureParameterVector values) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_InsertRange(swigCPtr, index, ICaptureParameterVector.GetCPtr(values));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public void RemoveAt(int index) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_RemoveAt(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public void RemoveRange(int index, int count) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_RemoveRange(swigCPtr, index, count);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// Static, and returns an owned vector filled natively with count entries of value.
  /// </summary>
  public static ICaptureParameterVector Repeat(ICaptureParameterProxy value, int count) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterVector_Repeat(ICaptureParameterProxy.GetCPtr(value), count);
    ICaptureParameterVector ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVector(cPtr, true);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public void Reverse() {
    VisionNativeMethods.CSharp_ICaptureParameterVector_Reverse__SWIG_0(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public void Reverse(int index, int count) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public void SetRange(int index, ICaptureParameterVector values) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_SetRange(swigCPtr, index, ICaptureParameterVector.GetCPtr(values));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass the value's native handle, and the comparison
  /// happens on the native side.
  /// </summary>
  public bool Contains(ICaptureParameterProxy value) {
    bool ret = VisionNativeMethods.CSharp_ICaptureParameterVector_Contains(swigCPtr, ICaptureParameterProxy.GetCPtr(value));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public int IndexOf(ICaptureParameterProxy value) {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterVector_IndexOf(swigCPtr, ICaptureParameterProxy.GetCPtr(value));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public int LastIndexOf(ICaptureParameterProxy value) {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterVector_LastIndexOf(swigCPtr, ICaptureParameterProxy.GetCPtr(value));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public bool Remove(ICaptureParameterProxy value) {
    bool ret = VisionNativeMethods.CSharp_ICaptureParameterVector_Remove(swigCPtr, ICaptureParameterProxy.GetCPtr(value));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public void Clear() {
    VisionNativeMethods.CSharp_ICaptureParameterVector_Clear(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// Also used by the collection constructor to fill a new vector one element at a time.
  /// </summary>
  public void Add(ICaptureParameterProxy x) {
    VisionNativeMethods.CSharp_ICaptureParameterVector_Add(swigCPtr, ICaptureParameterProxy.GetCPtr(x));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
