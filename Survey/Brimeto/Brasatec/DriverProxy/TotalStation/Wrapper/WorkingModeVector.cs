/*
 * Exposes a native vector of working modes as an enumerable .NET collection, reading its count and
 * elements from the native side on each access. The wrapper holds a HandleRef and an ownership
 * flag. Dispose, called directly or from the finalizer, deletes the native vector only when that
 * flag is set. getitem converts each native element with a direct cast, so enumeration yields
 * WorkingModeProxy values without creating wrapper objects around native pointers.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class WorkingModeVector : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<WorkingModeProxy>
 {
  private HandleRef coo;
  protected bool swigCMemOwn;

  internal WorkingModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    coo = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector maps to a zero handle, so native calls can receive it without a null check by
  /// the caller.
  /// </summary>
  internal static HandleRef GetCPtr(WorkingModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.coo;
  }

  ~WorkingModeVector() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls. The flag is cleared before deleting, so the
  /// native vector is deleted at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(coo.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_WorkingModeVector(coo);
        }
        coo = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public WorkingModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Each read calls size on the native side, and the unsigned result is cast to int.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<WorkingModeProxy> System.Collections.Generic.IEnumerable<WorkingModeProxy>.GetEnumerator() {
    return new WorkingModeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new WorkingModeVectorEnumerator(this);
  }

  public WorkingModeVectorEnumerator GetEnumerator() {
    return new WorkingModeVectorEnumerator(this);
  }


  public sealed class WorkingModeVectorEnumerator : System.Collections.IEnumerator, System.IDisposable, System.Collections.Generic.IEnumerator<WorkingModeProxy> 
{
    private WorkingModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public WorkingModeVectorEnumerator(WorkingModeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Throws before the first successful MoveNext. After that, it throws only when Count has
    /// dropped to the current index or below, because MoveNext stops at Count - 1.
    /// </summary>
    public WorkingModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (WorkingModeProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Example: on an empty vector, size is 0 and -1 + 1 &lt; 0 is false. The first call therefore
    /// returns false, and Current keeps throwing "not started".
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) ? true : false;
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    /// <summary>
    /// Reset and Dispose both return the enumerator to its initial state; Dispose does not release
    /// the vector, which the enumerator only references.
    /// </summary>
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
    uint ret = NativeCallbacks.WorkingModeVector_size(coo);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public WorkingModeProxy getitem(int index) {
    // The native result is cast straight to WorkingModeProxy. The pending-exception check follows
    // the cast, so an error reported by the native getter ends as a managed exception instead of
    // the cast value being returned.
    WorkingModeProxy ret = (WorkingModeProxy)NativeCallbacks.WorkingModeVector_getitem(coo, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector owned by this wrapper, then checks for a pending native exception.
  /// </summary>
  public WorkingModeVector() : this(NativeCallbacks.new_WorkingModeVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
