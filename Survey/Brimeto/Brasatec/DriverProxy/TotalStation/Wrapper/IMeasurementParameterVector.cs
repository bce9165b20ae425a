/*
 * Exposes a native vector of IMeasurementParameterProxy elements as a .NET IList, passing list
 * operations to NativeCallbacks entry points through the handle held in swigCPtr. After each call
 * into NativeCallbacks, apart from the delete in Dispose, the wrapper checks
 * NativeCallbacks.PendingException and rethrows what it finds, so native failures reach the caller
 * as managed exceptions. The public constructors, GetRange and Repeat create wrappers that own
 * their native vector. The internal constructor owns it only when cMemoryOwn is true, and an owned
 * vector is deleted at most once, by Dispose or by the finalizer. The nested enumerator reads
 * elements through the indexer and stops when the live Count differs from the Count it recorded at
 * creation.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System.Collections.Generic;
public class IMeasurementParameterVector : global::System.Collections.IEnumerable
    , global::System.IDisposable
    , global::System.Collections.Generic.IList<IMeasurementParameterProxy>
    , global::System.Collections.Generic.ICollection<IMeasurementParameterProxy>
    , global::System.Collections.Generic.IEnumerable<IMeasurementParameterProxy>
{
  /// <summary>
  /// Handle to the native vector. HandleRef keeps this wrapper reachable while a native call that
  /// uses the handle runs. Dispose sets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
 /// <summary>
 /// True while this wrapper is responsible for deleting the native vector. Dispose clears it before
 /// the delete call, so the delete runs at most once.
 /// </summary>
 protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without copying it. cMemoryOwn decides whether Dispose
  /// deletes the native vector; GetRange and Repeat pass true for the vectors they receive.
  /// </summary>
  internal IMeasurementParameterVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls accept a null wrapper by mapping it to a zero handle. For example,
  /// AddRange(null) or the copy constructor given null sends IntPtr.Zero to the native side.
  /// </summary>
  internal static HandleRef GetNativeHandle(IMeasurementParameterVector obj) {
    return ((obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr);
  }

  /// <summary>
  /// Fallback for instances that are never disposed. Dispose suppresses this finalizer once it has
  /// run.
  /// </summary>
  ~IMeasurementParameterVector() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls. The handle is zeroed whether or not this wrapper
  /// owned the vector, so a second call finds a zero handle and only suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
  lock(this) {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        global::TotalStationBridge.NativeCallbacks.IMeasurementParameterVector_Delete(swigCPtr);
      }
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }}

  /// <summary>
  /// Builds an empty owned vector through the parameterless constructor, then appends the elements
  /// with Add in enumeration order. Each element is cast to IMeasurementParameterProxy, so an
  /// element of another type throws InvalidCastException partway through the loop.
  /// </summary>
  public IMeasurementParameterVector(global::System.Collections.ICollection c) : this() {
    if (c == null) {
      throw new global::System.ArgumentNullException("collection");
    }
    foreach (IMeasurementParameterProxy element in c) {
      Add(element);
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
  /// The getter uses GetItem, while CopyTo uses GetItemCopy. Neither accessor checks the index on
  /// the managed side; native errors come back through PendingException.
  /// </summary>
  public IMeasurementParameterProxy this[int index]  {
    get {
      return GetItem(index);
    }
    set {
      SetItem(index, value);
    }
  }

  /// <summary>
  /// The getter casts the native uint capacity to int. For example, with 3 elements, setting
  /// Capacity = 2 throws ArgumentOutOfRangeException, while setting Capacity = 10 calls
  /// Reserve(10).
  /// </summary>
  public int Capacity {
    get {
      return (int)GetCapacity();
    }
    set {
      if (value < GetSize())
        throw new global::System.ArgumentOutOfRangeException("Capacity");
      Reserve((uint)value);
    }
  }

  /// <summary>
  /// Each read makes one native size call and casts the uint result to int.
  /// </summary>
  public int Count {
    get {
      return (int)GetSize();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  /// <summary>
  /// Copies every element into the array, starting at array slot 0. The four-argument overload does
  /// all of the validation.
  /// </summary>
  public void CopyTo(IMeasurementParameterProxy[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(IMeasurementParameterProxy[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All checks run before anything is copied, so a call that throws leaves the array unchanged.
  /// Example: with Count 5, index 2 and count 4 gives 6 &gt; 5, so it throws; index 2 and count 3
  /// into a length-4 array at arrayIndex 1 copies elements 2, 3 and 4 into slots 1, 2 and 3. Each
  /// element costs one native GetItemCopy call.
  /// </summary>
  public void CopyTo(int index, IMeasurementParameterProxy[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new global::System.ArgumentNullException("array");
    if (index < 0)
      throw new global::System.ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new global::System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new global::System.ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new global::System.ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new global::System.ArgumentException("Number of elements to copy is too large.");
    for (int i = 0; i < count; i += 1)
      array.SetValue(GetItemCopy(index + i), arrayIndex + i);
  }

  /// <summary>
  /// Both interface GetEnumerator methods return the same enumerator type as the public one, so
  /// foreach over IList or IEnumerable behaves like foreach over this class.
  /// </summary>
  System.Collections.Generic.IEnumerator<IMeasurementParameterProxy> global::System.Collections.Generic.IEnumerable<IMeasurementParameterProxy>.GetEnumerator() {
    return new IMeasurementParameterVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new IMeasurementParameterVectorEnumerator(this);
  }

  /// <summary>
  /// foreach on a variable of this class binds to this method.
  /// </summary>
  public IMeasurementParameterVectorEnumerator GetEnumerator() {
    return new IMeasurementParameterVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class IMeasurementParameterVectorEnumerator : global::System.Collections.IEnumerator
    , global::System.IDisposable
    , global::System.Collections.Generic.IEnumerator<IMeasurementParameterProxy>
  {
    /// <summary>
    /// The enumerator reads elements through this wrapper's indexer. It never touches the native
    /// handle directly.
    /// </summary>
    private IMeasurementParameterVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds null before the first MoveNext and after any MoveNext that returns false.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Snapshot of Count, taken when the enumerator is created. MoveNext compares the live Count
    /// against it.
    /// </summary>
    private int currentSize;

    /// <summary>
    /// Starts before the first element (index -1) and records the size used to detect later growth
    /// or shrinkage.
    /// </summary>
    public IMeasurementParameterVectorEnumerator(IMeasurementParameterVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public IMeasurementParameterProxy Current {
      // The checks run in order: enumeration not started, index past the snapshot size, then no
      // current object.
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new global::System.InvalidOperationException("Collection modified.");
        return (IMeasurementParameterProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Advances only while the next index is below the live Count and that Count still equals the
    /// snapshot. For example, with snapshot 3, an Add that makes Count 4 causes the next call to
    /// return false even at index 0. On failure the index stays where it was and currentObject is
    /// cleared.
    /// </summary>
    public bool MoveNext()
    {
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
    /// The index is reset before the size check, so it is -1 even when Reset throws.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      if (collectionRef.Count != currentSize) {
        throw new global::System.InvalidOperationException("Collection modified.");
      }
      currentObject = null;
   }

   /// <summary>
   /// Only clears this enumerator's own state; the collection is untouched.
   /// </summary>
   public void Dispose() {
     currentIndex = -1;
     currentObject = null;
  }
  }

  /// <summary>
  /// Creates a new native vector that this wrapper owns. A native failure is rethrown after the
  /// base constructor has already stored the handle.
  /// </summary>
  public IMeasurementParameterVector() : this(NativeCallbacks.IMeasurementParameterVector_New(), true) {
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// Copies another vector natively into a new vector that this wrapper owns. A null other reaches
  /// the native side as a zero handle.
  /// </summary>
  public IMeasurementParameterVector(IMeasurementParameterVector other) : this(NativeCallbacks.IMeasurementParameterVector_NewCopy(GetNativeHandle(other)), true) {
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// Passes capacity to the native side unchanged as an int.
  /// </summary>
  public IMeasurementParameterVector(int capacity) : this(NativeCallbacks.IMeasurementParameterVector_NewWithCapacity(capacity), true) {
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// Used only by CopyTo. A zero pointer becomes a null element. The proxy is built before the
  /// pending-exception check, so a pending exception is thrown instead of returning it.
  /// </summary>
  private IMeasurementParameterProxy GetItemCopy(int index) {
    global::System.IntPtr cPtr = NativeCallbacks.IMeasurementParameterVector_GetItemCopy(swigCPtr, index);
    IMeasurementParameterProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMeasurementParameterProxy(cPtr, false);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  /// <summary>
  /// Backs the indexer getter and therefore the enumerator. The proxy is built with ownership flag
  /// false, unlike the vectors that GetRange and Repeat return.
  /// </summary>
  private IMeasurementParameterProxy GetItem(int index) {
    global::System.IntPtr cPtr = NativeCallbacks.IMeasurementParameterVector_GetItem(swigCPtr, index);
    IMeasurementParameterProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMeasurementParameterProxy(cPtr, false);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  /// <summary>
  /// Passes the element to the native side as its handle, obtained from
  /// IMeasurementParameterProxy.GetHandle.
  /// </summary>
  private void SetItem(int index, IMeasurementParameterProxy val) {
    NativeCallbacks.IMeasurementParameterVector_SetItem(swigCPtr, index, IMeasurementParameterProxy.GetHandle(val));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// Appends the native contents of values. Passing null sends a zero handle.
  /// </summary>
  public void AddRange(IMeasurementParameterVector values) {
    NativeCallbacks.IMeasurementParameterVector_AddRange(swigCPtr, GetNativeHandle(values));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// The returned vector is created with ownership true, so the caller should dispose it. A zero
  /// pointer from the native side yields null.
  /// </summary>
  public IMeasurementParameterVector GetRange(int index, int count) {
    global::System.IntPtr cPtr = NativeCallbacks.IMeasurementParameterVector_GetRange(swigCPtr, index, count);
    IMeasurementParameterVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMeasurementParameterVector(cPtr, true);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  /// <summary>
  /// Insert, InsertRange, RemoveAt and RemoveRange pass index and count to the native side without
  /// managed range checks.
  /// </summary>
  public void Insert(int index, IMeasurementParameterProxy x) {
    NativeCallbacks.IMeasurementParameterVector_Insert(swigCPtr, index, IMeasurementParameterProxy.GetHandle(x));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  public void InsertRange(int index, IMeasurementParameterVector values) {
    NativeCallbacks.IMeasurementParameterVector_InsertRange(swigCPtr, index, GetNativeHandle(values));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  public void RemoveAt(int index) {
    NativeCallbacks.IMeasurementParameterVector_RemoveAt(swigCPtr, index);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  public void RemoveRange(int index, int count) {
    NativeCallbacks.IMeasurementParameterVector_RemoveRange(swigCPtr, index, count);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// Static: builds a new owned vector from a single element handle and a count, without an
  /// existing wrapper.
  /// </summary>
  public static IMeasurementParameterVector Repeat(IMeasurementParameterProxy value, int count) {
    global::System.IntPtr cPtr = NativeCallbacks.IMeasurementParameterVector_Repeat(IMeasurementParameterProxy.GetHandle(value), count);
    IMeasurementParameterVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMeasurementParameterVector(cPtr, true);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  /// <summary>
  /// Reverses the whole vector in place. The overload below reverses only count elements starting
  /// at index.
  /// </summary>
  public void Reverse() {
    NativeCallbacks.IMeasurementParameterVector_Reverse(swigCPtr);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  public void Reverse(int index, int count) {
    NativeCallbacks.IMeasurementParameterVector_ReverseRange(swigCPtr, index, count);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// Overwrites elements starting at index with the contents of values.
  /// </summary>
  public void SetRange(int index, IMeasurementParameterVector values) {
    NativeCallbacks.IMeasurementParameterVector_SetRange(swigCPtr, index, GetNativeHandle(values));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass only the element's handle; the comparison
  /// itself happens on the native side.
  /// </summary>
  public bool Contains(IMeasurementParameterProxy value) {
    bool ret = NativeCallbacks.IMeasurementParameterVector_Contains(swigCPtr, IMeasurementParameterProxy.GetHandle(value));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  public int IndexOf(IMeasurementParameterProxy value) {
    int ret = NativeCallbacks.IMeasurementParameterVector_IndexOf(swigCPtr, IMeasurementParameterProxy.GetHandle(value));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  public int LastIndexOf(IMeasurementParameterProxy value) {
    int ret = NativeCallbacks.IMeasurementParameterVector_LastIndexOf(swigCPtr, IMeasurementParameterProxy.GetHandle(value));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  /// <summary>
  /// Returns the native result unchanged. A successful removal changes Count, which makes a running
  /// enumerator stop.
  /// </summary>
  public bool Remove(IMeasurementParameterProxy value) {
    bool ret = NativeCallbacks.IMeasurementParameterVector_Remove(swigCPtr, IMeasurementParameterProxy.GetHandle(value));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  /// <summary>
  /// Backs Count and the Capacity setter. Because of this, each enumerator MoveNext makes one
  /// native size call, plus one GetItem call when it advances.
  /// </summary>
  private uint GetSize() {
    uint ret = NativeCallbacks.IMeasurementParameterVector_Size(swigCPtr);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  private uint GetCapacity() {
    uint ret = NativeCallbacks.IMeasurementParameterVector_Capacity(swigCPtr);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
    return ret;
  }

  /// <summary>
  /// Reached only through the Capacity setter, which has already rejected values below the current
  /// size.
  /// </summary>
  private void Reserve(uint n) {
    NativeCallbacks.IMeasurementParameterVector_Reserve(swigCPtr, n);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// Clearing changes Count whenever the vector was not empty, so a running enumerator stops at its
  /// next MoveNext.
  /// </summary>
  public void Clear() {
    NativeCallbacks.IMeasurementParameterVector_Clear(swigCPtr);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }

  /// <summary>
  /// Also used by the ICollection constructor for each element it copies.
  /// </summary>
  public void Add(IMeasurementParameterProxy x) {
    NativeCallbacks.IMeasurementParameterVector_Add(swigCPtr, IMeasurementParameterProxy.GetHandle(x));
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) {
      throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    }
  }
}

}
