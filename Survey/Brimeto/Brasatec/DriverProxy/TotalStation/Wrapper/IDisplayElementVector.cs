/*
 * Presents a native vector of display-element proxies as a managed IList: every operation passes
 * the stored native handle to a NativeCallbacks entry point and then rethrows any exception the
 * native side left pending. A wrapper either owns its native vector, which Dispose or the
 * finalizer then deletes, or only points at one it must not delete. Elements read back are wrapped
 * in proxies that do not own their native objects, while GetRange and Repeat return new vectors
 * that the caller owns. The nested enumerator walks by index through the indexer and stops as soon
 * as the element count changes.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

public class IDisplayElementVector : IDisposable, IEnumerable, System.Collections.Generic.IList<IDisplayElementProxy> {
  /// <summary>
  /// Handle to the native vector; Dispose sets it to zero, and later Dispose calls then skip the
  /// delete.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; Dispose clears it before the delete
  /// call.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes it, so pass true
  /// only when nothing else will free that vector.
  /// </summary>
  internal IDisplayElementVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass null: a null wrapper becomes a zero handle instead of a
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef GetHandle(IDisplayElementVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer runs the same Dispose, so an owning vector that was never disposed is still deleted
  /// when it is collected.
  /// </summary>
  ~IDisplayElementVector() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps two Dispose calls from both reaching the delete; the handle is zeroed whether
  /// or not this wrapper owned it, so later calls only suppress finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IDisplayElementVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Chains to the parameterless constructor, so an owned empty native vector exists before the
    /// copy starts; foreach casts each item, so an item of another type throws InvalidCastException
    /// and items already added stay added.
    /// </summary>
    public IDisplayElementVector(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (IDisplayElementProxy element in c) {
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

    public IDisplayElementProxy this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The setter refuses a value below Count (e.g. Count 4, value 3 throws) and otherwise reserves
    /// that exact value; a negative value is always below Count, so it never reaches the uint cast.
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
    /// Cast from the unsigned native size.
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
    /// Copies the whole vector to the start of array; throws if the array is shorter than Count.
    /// </summary>
    public void CopyTo(IDisplayElementProxy[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(IDisplayElementProxy[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are checked before anything is written, so a rejected call copies nothing;
    /// e.g. Count 5, index 3, count 3 gives 6 &gt; 5 and throws, while index 2, count 3 copies
    /// elements 2 to 4 into array[arrayIndex] onward.
    /// </summary>
    public void CopyTo(int index, IDisplayElementProxy[] array, int arrayIndex, int count)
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
      // Reads go through getitemcopy, not the indexer, and each proxy stored does not own its
      // native element.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    System.Collections.Generic.IEnumerator<IDisplayElementProxy> System.Collections.Generic.IEnumerable<IDisplayElementProxy>.GetEnumerator() {
      return new IDisplayElementVectorEnumerator(this);
    }

    System.Collections.IEnumerator IEnumerable.GetEnumerator() {
      return new IDisplayElementVectorEnumerator(this);
    }

    /// <summary>
    /// Public typed overload, so foreach on an IDisplayElementVector uses the nested enumerator
    /// directly rather than through the interfaces.
    /// </summary>
    public IDisplayElementVectorEnumerator GetEnumerator() {
      return new IDisplayElementVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class IDisplayElementVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<IDisplayElementProxy>
    {
      private IDisplayElementVector collectionRef;
      private int currentIndex;
      /// <summary>
      /// Element fetched by the last successful MoveNext; null before the first move, after a
      /// failed move, and after Reset or Dispose.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at construction; MoveNext and Reset compare against it to detect a change
      /// in size.
      /// </summary>
      private int currentSize;

      public IDisplayElementVectorEnumerator(IDisplayElementVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public IDisplayElementProxy Current {
        // Checks run in order: not started (index -1), past the captured end, then an empty cached
        // element, which every failed MoveNext leaves behind.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (IDisplayElementProxy)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Moves only while the next index is below the live Count and that Count still equals the
      /// captured one; e.g. captured 3, one Add makes it 4, so the next call returns false even
      /// midway. A failed move keeps currentIndex but clears currentObject.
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
      /// Rewinds before checking the size, so the enumerator is back at the start even when the
      /// check throws.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Clears only the position; the collection itself is neither changed nor disposed.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Every native call in this class is followed by this check: the native side records an error as
  /// pending rather than throwing across the boundary, and the wrapper rethrows it here, right
  /// after the call returns.
  /// </summary>
  public void Clear() {
    NativeCallbacks.IDisplayElementVector_Clear(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void Add(IDisplayElementProxy x) {
    NativeCallbacks.IDisplayElementVector_Add(swigCPtr, IDisplayElementProxy.GetHandleRef(x));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// size, capacity and reserve are private helpers behind Count and Capacity.
  /// </summary>
  private uint size() {
    uint ret = NativeCallbacks.IDisplayElementVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  private uint capacity() {
    uint ret = NativeCallbacks.IDisplayElementVector_capacity(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  private void reserve(uint n) {
    NativeCallbacks.IDisplayElementVector_reserve(swigCPtr, n);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns.
  /// </summary>
  public IDisplayElementVector() : this(NativeCallbacks.new_IDisplayElementVector__SWIG_0(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Builds an owned native copy of other; a null other is passed as a zero handle.
  /// </summary>
  public IDisplayElementVector(IDisplayElementVector other) : this(NativeCallbacks.new_IDisplayElementVector__SWIG_1(IDisplayElementVector.GetHandle(other)), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Owned vector created by the native constructor from capacity.
  /// </summary>
  public IDisplayElementVector(int capacity) : this(NativeCallbacks.new_IDisplayElementVector__SWIG_2(capacity), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Wraps the pointer without ownership, so disposing the proxy does not delete the native
  /// element; a zero pointer becomes null. The pending check runs after wrapping, so on error that
  /// proxy is dropped.
  /// </summary>
  private IDisplayElementProxy getitemcopy(int index) {
    IntPtr cPtr = NativeCallbacks.IDisplayElementVector_getitemcopy(swigCPtr, index);
    IDisplayElementProxy ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same wrapping as getitemcopy but through the native getitem entry point; the indexer and the
  /// enumerator use this one.
  /// </summary>
  private IDisplayElementProxy getitem(int index) {
    IntPtr cPtr = NativeCallbacks.IDisplayElementVector_getitem(swigCPtr, index);
    IDisplayElementProxy ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  private void setitem(int index, IDisplayElementProxy val) {
    NativeCallbacks.IDisplayElementVector_setitem(swigCPtr, index, IDisplayElementProxy.GetHandleRef(val));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void AddRange(IDisplayElementVector values) {
    NativeCallbacks.IDisplayElementVector_AddRange(swigCPtr, IDisplayElementVector.GetHandle(values));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Returns a new vector that the caller owns and should dispose; null when the native side
  /// returns no pointer.
  /// </summary>
  public IDisplayElementVector GetRange(int index, int count) {
    IntPtr cPtr = NativeCallbacks.IDisplayElementVector_GetRange(swigCPtr, index, count);
    IDisplayElementVector ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementVector(cPtr, true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public void Insert(int index, IDisplayElementProxy x) {
    NativeCallbacks.IDisplayElementVector_Insert(swigCPtr, index, IDisplayElementProxy.GetHandleRef(x));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void InsertRange(int index, IDisplayElementVector values) {
    NativeCallbacks.IDisplayElementVector_InsertRange(swigCPtr, index, IDisplayElementVector.GetHandle(values));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void RemoveAt(int index) {
    NativeCallbacks.IDisplayElementVector_RemoveAt(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void RemoveRange(int index, int count) {
    NativeCallbacks.IDisplayElementVector_RemoveRange(swigCPtr, index, count);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Static, so no existing vector is needed; the caller owns the result, as with GetRange.
  /// </summary>
  public static IDisplayElementVector Repeat(IDisplayElementProxy value, int count) {
    IntPtr cPtr = NativeCallbacks.IDisplayElementVector_Repeat(IDisplayElementProxy.GetHandleRef(value), count);
    IDisplayElementVector ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementVector(cPtr, true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public void Reverse() {
    NativeCallbacks.IDisplayElementVector_Reverse__SWIG_0(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void Reverse(int index, int count) {
    NativeCallbacks.IDisplayElementVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void SetRange(int index, IDisplayElementVector values) {
    NativeCallbacks.IDisplayElementVector_SetRange(swigCPtr, index, IDisplayElementVector.GetHandle(values));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass only the element's handle, so the native side
  /// decides what counts as a match, not the managed Equals.
  /// </summary>
  public bool Contains(IDisplayElementProxy value) {
    bool ret = NativeCallbacks.IDisplayElementVector_Contains(swigCPtr, IDisplayElementProxy.GetHandleRef(value));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public int IndexOf(IDisplayElementProxy value) {
    int ret = NativeCallbacks.IDisplayElementVector_IndexOf(swigCPtr, IDisplayElementProxy.GetHandleRef(value));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public int LastIndexOf(IDisplayElementProxy value) {
    int ret = NativeCallbacks.IDisplayElementVector_LastIndexOf(swigCPtr, IDisplayElementProxy.GetHandleRef(value));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public bool Remove(IDisplayElementProxy value) {
    bool ret = NativeCallbacks.IDisplayElementVector_Remove(swigCPtr, IDisplayElementProxy.GetHandleRef(value));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
