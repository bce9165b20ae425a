/*
 * Wraps a native vector of turn-to parameters as a read-only, enumerable .NET collection. The
 * wrapper holds a HandleRef to the native object plus an ownership flag. Dispose, whether called
 * directly or from the finalizer, deletes the native vector only when that flag is set. Count, the
 * indexer and the nested enumerator all go through size and getitem. Those two call
 * NativeCallbacks and then rethrow any exception the native side left pending. Items come back as
 * ITurnToParameterProxy wrappers created with ownership set to false.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class TurnToParameterVector : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<ITurnToParameterProxy>
 {
  private HandleRef col;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose will delete it. The
  /// HandleRef keeps this wrapper reachable during each native call that receives it.
  /// </summary>
  internal TurnToParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    col = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this vector to native calls; a null vector becomes a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef GetCPtr(TurnToParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.col;
  }

  ~TurnToParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Ownership is cleared before the delete call, so a repeated Dispose cannot delete the native
    // vector twice. The handle is then zeroed, so later native calls receive a zero handle.
    lock(this) {
      if(col.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_TurnToParameterVector(col);
        }
        col = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ITurnToParameterProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Queries the native side on every read and casts the unsigned size to int.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<ITurnToParameterProxy> System.Collections.Generic.IEnumerable<ITurnToParameterProxy>.GetEnumerator() {
    return new TurnToParameterVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new TurnToParameterVectorEnumerator(this);
  }

  /// <summary>
  /// This public, strongly typed GetEnumerator lets foreach use the enumerator directly; the two
  /// explicit interface versions return the same type.
  /// </summary>
  public TurnToParameterVectorEnumerator GetEnumerator() {
    return new TurnToParameterVectorEnumerator(this);
  }


  public sealed class TurnToParameterVectorEnumerator : System.Collections.IEnumerator, System.IDisposable, System.Collections.Generic.IEnumerator<ITurnToParameterProxy> 
{
    private TurnToParameterVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public TurnToParameterVectorEnumerator(TurnToParameterVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public ITurnToParameterProxy Current {
      get {
        // Index -1 means MoveNext has not yet succeeded. The second check re-reads Count, and
        // since MoveNext never moves past Count - 1, it throws only if the native vector shrank
        // after the element was fetched.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ITurnToParameterProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Example: with Count 2, successive calls move the index from -1 to 0 and then to 1, returning
    /// true each time. The third call returns false and leaves the index at 1. Each element is
    /// fetched once here and cached for Current.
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
    uint ret = NativeCallbacks.TurnToParameterVector_size(col);
    // Every native call in this class is followed by this check, so an error raised on the native
    // side surfaces as a managed exception before the result is used.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public ITurnToParameterProxy getitem(int index) {
    IntPtr cPtr = NativeCallbacks.TurnToParameterVector_getitem(col, index);
    // A zero pointer yields null rather than a wrapper around a zero handle; non-null items are
    // wrapped with ownership false.
    ITurnToParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector and takes ownership of it. The pending-exception check runs only
  /// after the chained constructor has wrapped the returned pointer.
  /// </summary>
  public TurnToParameterVector() : this(NativeCallbacks.new_TurnToParameterVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}

}
