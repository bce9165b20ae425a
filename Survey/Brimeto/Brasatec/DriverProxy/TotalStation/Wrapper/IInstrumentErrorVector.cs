/*
 * Wraps a native list of IInstrumentErrorProxy items behind the .NET IList interface, so callers
 * can index, search, insert, remove and enumerate it like a List. Every operation passes the
 * handle in swigCPtr to a matching NativeCallbacks function. It then checks
 * NativeCallbacks.PendingException and throws whatever is pending, so a native error surfaces
 * right after the call that caused it. swigCMemOwn records whether this wrapper must delete the
 * native list. The public constructors, GetRange and Repeat all produce owned lists. The nested
 * enumerator reads items through the indexer and stops once Count changes.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;


public class IInstrumentErrorVector : IEnumerable, IDisposable, IList<IInstrumentErrorProxy>
 {
     /// <summary>
     /// Native list handle passed to every NativeCallbacks call; Dispose replaces it with a zero
     /// handle.
     /// </summary>
     private HandleRef swigCPtr;

  /// <summary>
  /// True when this wrapper must delete the native list; Dispose clears it before deleting, so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it; GetRange
  /// and Repeat pass true for the lists they receive.
  /// </summary>
  internal IInstrumentErrorVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the raw handle for passing a list to native code; a null list maps to a zero handle
  /// instead of throwing, which the copy constructor, AddRange, InsertRange and SetRange rely on.
  /// </summary>
  internal static HandleRef GetCPtr(IInstrumentErrorVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose so an owned native list is deleted even when the caller never disposed the
  /// wrapper.
  /// </summary>
  ~IInstrumentErrorVector() {
    Dispose();
  }

  /// <summary>
  /// Deletes only when a handle is held and owned, then zeroes the handle, so a second call, or the
  /// finalizer after an explicit call, deletes nothing; GC.SuppressFinalize still runs every time.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IInstrumentErrorVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new owned native list through the parameterless constructor, then adds each element
  /// of c in enumeration order; the foreach casts each element, so a non-IInstrumentErrorProxy
  /// element throws InvalidCastException.
  /// </summary>
  public IInstrumentErrorVector(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (IInstrumentErrorProxy element in c) {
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
  /// Reads go through getitem, which wraps the native element with ownership false, so the returned
  /// proxy never deletes it; writes go through setitem.
  /// </summary>
  public IInstrumentErrorProxy this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Capacity is the native reserved size narrowed from uint to int. Setting a value below Count
  /// throws before any native call: with 5 items, setting 3 throws, while setting 10 calls
  /// reserve(10).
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

  public void CopyTo(IInstrumentErrorProxy[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(IInstrumentErrorProxy[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates every argument before copying anything; e.g. with Count 4, index 2 and count 3, the
  /// sum 5 exceeds 4 and ArgumentException is thrown. Each element is fetched by a separate
  /// getitemcopy call and stored with Array.SetValue.
  /// </summary>
  public void CopyTo(int index, IInstrumentErrorProxy[] array, int arrayIndex, int count)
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

  IEnumerator<IInstrumentErrorProxy> System.Collections.Generic.IEnumerable<IInstrumentErrorProxy>.GetEnumerator() {
    return new IInstrumentErrorVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IInstrumentErrorVectorEnumerator(this);
  }

  /// <summary>
  /// Returning the concrete enumerator type lets foreach bind to it directly; the two interface
  /// versions above build the same kind of enumerator.
  /// </summary>
  public IInstrumentErrorVectorEnumerator GetEnumerator() {
    return new IInstrumentErrorVectorEnumerator(this);
  }

  		public void Clear()
  {
    NativeCallbacks.IInstrumentErrorVector_Clear(swigCPtr);
		// Each native call is followed by this check: an error recorded natively is taken from
		// PendingException and thrown here as a .NET exception.
		if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void Add(IInstrumentErrorProxy x) {
    NativeCallbacks.IInstrumentErrorVector_Add(swigCPtr, IInstrumentErrorProxy.GetHandleRef(x));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Native element count as uint; Count and Capacity cast it to int.
  /// </summary>
  private uint size() {
    uint ret = NativeCallbacks.IInstrumentErrorVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  private uint capacity() {
    uint ret = NativeCallbacks.IInstrumentErrorVector_capacity(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  private void reserve(uint n) {
    NativeCallbacks.IInstrumentErrorVector_reserve(swigCPtr, n);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Each public constructor creates a fresh native list and takes ownership (cMemoryOwn true), so
  /// Dispose or the finalizer deletes it.
  /// </summary>
  public IInstrumentErrorVector() : this(NativeCallbacks.new_IInstrumentErrorVector__SWIG_0(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Copies from other's native list; a null other is sent as a zero handle through GetCPtr.
  /// </summary>
  public IInstrumentErrorVector(IInstrumentErrorVector other) : this(NativeCallbacks.new_IInstrumentErrorVector__SWIG_1(IInstrumentErrorVector.GetCPtr(other)), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public IInstrumentErrorVector(int capacity) : this(NativeCallbacks.new_IInstrumentErrorVector__SWIG_2(capacity), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Both getitemcopy and getitem wrap the returned pointer without ownership and turn a zero
  /// pointer into null; CopyTo uses getitemcopy, the indexer uses getitem.
  /// </summary>
  private IInstrumentErrorProxy getitemcopy(int index) {
    IntPtr cPtr = NativeCallbacks.IInstrumentErrorVector_getitemcopy(swigCPtr, index);
    IInstrumentErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  private IInstrumentErrorProxy getitem(int index) {
    IntPtr cPtr = NativeCallbacks.IInstrumentErrorVector_getitem(swigCPtr, index);
    IInstrumentErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  private void setitem(int index, IInstrumentErrorProxy val) {
    NativeCallbacks.IInstrumentErrorVector_setitem(swigCPtr, index, IInstrumentErrorProxy.GetHandleRef(val));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void AddRange(IInstrumentErrorVector values) {
    NativeCallbacks.IInstrumentErrorVector_AddRange(swigCPtr, IInstrumentErrorVector.GetCPtr(values));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// The returned list owns its native storage, so the caller should Dispose it or leave it to the
  /// finalizer; a zero pointer yields null.
  /// </summary>
  public IInstrumentErrorVector GetRange(int index, int count) {
    IntPtr cPtr = NativeCallbacks.IInstrumentErrorVector_GetRange(swigCPtr, index, count);
    IInstrumentErrorVector ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorVector(cPtr, true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public void Insert(int index, IInstrumentErrorProxy x) {
    NativeCallbacks.IInstrumentErrorVector_Insert(swigCPtr, index, IInstrumentErrorProxy.GetHandleRef(x));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void InsertRange(int index, IInstrumentErrorVector values) {
    NativeCallbacks.IInstrumentErrorVector_InsertRange(swigCPtr, index, IInstrumentErrorVector.GetCPtr(values));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void RemoveAt(int index) {
    NativeCallbacks.IInstrumentErrorVector_RemoveAt(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void RemoveRange(int index, int count) {
    NativeCallbacks.IInstrumentErrorVector_RemoveRange(swigCPtr, index, count);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  		 /// <summary>
  		 /// Static, so no list handle is passed; the native side builds a new list from value and
  		 /// count, and this wrapper takes ownership of it.
  		 /// </summary>
  		 public static IInstrumentErrorVector Repeat(IInstrumentErrorProxy value, int count) {
     IntPtr cPtr = NativeCallbacks.IInstrumentErrorVector_Repeat(IInstrumentErrorProxy.GetHandleRef(value), count);
     IInstrumentErrorVector ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorVector(cPtr, true);
		 if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
     return ret;
   }

  public void Reverse() {
    NativeCallbacks.IInstrumentErrorVector_Reverse__SWIG_0(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void Reverse(int index, int count) {
    NativeCallbacks.IInstrumentErrorVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public void SetRange(int index, IInstrumentErrorVector values) {
    NativeCallbacks.IInstrumentErrorVector_SetRange(swigCPtr, index, IInstrumentErrorVector.GetCPtr(values));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Matching is done natively with the value's handle; .NET Equals on the proxies is not consulted
  /// here, and the same holds for IndexOf, LastIndexOf and Remove.
  /// </summary>
  public bool Contains(IInstrumentErrorProxy value) {
    bool ret = NativeCallbacks.IInstrumentErrorVector_Contains(swigCPtr, IInstrumentErrorProxy.GetHandleRef(value));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public int IndexOf(IInstrumentErrorProxy value) {
    int ret = NativeCallbacks.IInstrumentErrorVector_IndexOf(swigCPtr, IInstrumentErrorProxy.GetHandleRef(value));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public int LastIndexOf(IInstrumentErrorProxy value) {
    int ret = NativeCallbacks.IInstrumentErrorVector_LastIndexOf(swigCPtr, IInstrumentErrorProxy.GetHandleRef(value));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public bool Remove(IInstrumentErrorProxy value) {
    bool ret = NativeCallbacks.IInstrumentErrorVector_Remove(swigCPtr, IInstrumentErrorProxy.GetHandleRef(value));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }


  	/// <summary>
  	/// Walks the list by index through its indexer, remembering Count at creation; any later change
  	/// in Count ends the walk.
  	/// </summary>
  	public sealed class IInstrumentErrorVectorEnumerator : IEnumerator, IDisposable, IEnumerator<IInstrumentErrorProxy>
	{
    private IInstrumentErrorVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Item from the last successful MoveNext; set to null by a failed move, Reset or Dispose, and
    /// Current treats null as a modified collection.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at construction, compared on every MoveNext and Reset to detect added or
    /// removed items.
    /// </summary>
    private int currentSize;

    public IInstrumentErrorVectorEnumerator(IInstrumentErrorVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Checks run in order: not started, past the end, then no item held. With 3 items, the failing
    /// fourth MoveNext leaves currentIndex at 2 and clears currentObject, so Current then reports
    /// the collection-modified message.
    /// </summary>
    public IInstrumentErrorProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (IInstrumentErrorProxy)currentObject;
      }
    }

		object System.Collections.IEnumerator.Current
		{
      get { return Current; }
    }

    /// <summary>
    /// Moves only if a next index exists and Count still equals the captured size; e.g. captured 3,
    /// one item added gives size 4, and the move fails even though index+1 is below 4.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
			if (moveOkay) {
				currentIndex++;
				currentObject = collectionRef[currentIndex];
      } else
				currentObject = null;
      return moveOkay;
    }

    /// <summary>
    /// Rewinds first, then throws if Count changed; after that MoveNext keeps failing, because
    /// sizes still differ.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }
    /// <summary>
    /// Clears position and item only; the list it walks is left undisposed.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }
}

}
