/*
 * Gives managed code read access to a native vector of target types, by index, by count and
 * through foreach. The native pointer lives in swigCPtr, and ownership is tracked by swigCMemOwn,
 * which decides whether Dispose or the finalizer deletes the native vector. Count and the indexer
 * call the native size and getitem functions. The nested enumerator is built on those two calls
 * and walks indices from 0 up to Count minus one. Every native call is followed by the bridge's
 * pending-exception check, which rethrows any error recorded natively.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class TargetTypeVector : global::System.Collections.Generic.IEnumerable<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetTypeProxy>, global::System.Collections.IEnumerable {
  /// <summary>
  /// Built with this wrapper as owner, so the wrapper cannot be collected while a native call is
  /// using the pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set only for vectors this wrapper must delete. It is reset to false before the delete so
  /// cleanup happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal TargetTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(TargetTypeVector obj) {
    // Returns a zero handle for null, letting native functions receive a null pointer for a
    // missing vector.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization falls back to Dispose, so an owned native vector is still deleted if Dispose was
  /// never called.
  /// </summary>
  ~TargetTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // After the first Dispose the handle is zero, so further calls skip deletion and only suppress
    // finalization.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::TotalStationBridge.NativeCallbacks.delete_TargetTypeVector(swigCPtr);
        }
        // Zeroed whether or not the vector was owned, so the wrapper no longer refers to native
        // memory after Dispose.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public TargetTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Converts the unsigned native size to the int used by the enumerator's bounds checks.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetTypeProxy> global::System.Collections.Generic.IEnumerable<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetTypeProxy>.GetEnumerator() {
    return new TargetTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TargetTypeVectorEnumerator(this);
  }

  public TargetTypeVectorEnumerator GetEnumerator() {
    return new TargetTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TargetTypeVectorEnumerator : global::System.Collections.IEnumerator
    , global::System.Collections.Generic.IEnumerator<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetTypeProxy>
  {
    private TargetTypeVector collectionRef;
    /// <summary>
    /// Starts at -1, before the first element. MoveNext is the only method that advances it, and
    /// Reset and Dispose put it back to -1.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Caches the element read by the last successful MoveNext.
    /// </summary>
    private object currentObject;

    public TargetTypeVectorEnumerator(TargetTypeVector collection) {
      this.collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TargetTypeProxy Current {
      get {
        // Throws when MoveNext has not yet succeeded, or after Reset or Dispose. The second check
        // re-reads Count, so it also throws when the vector has shrunk below the current index.
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException(global::TotalStationBridge.StringTable.Get(33355));
        if (currentIndex > this.collectionRef.Count - 1)
          throw new global::System.InvalidOperationException(global::TotalStationBridge.StringTable.Get(33312));
        return (TargetTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = this.collectionRef.Count;
      // Compares against a freshly read Count on each call. For an empty vector the first call
      // returns false and the index stays at -1.
      bool moveOkay = (currentIndex + 1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = this.collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    #region IDisposable Support
    /// <summary>
    /// Only clears the position and the cached element. The enumerator owns nothing native.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
    #endregion
  }

  public TargetTypeVector() : this(global::TotalStationBridge.NativeCallbacks.new_TargetTypeVector__SWIG_0(), true) {
    // Rethrows an error the native constructor recorded, so a failed construction does not return
    // silently.
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
  }

  public uint size() {
    uint ret = global::TotalStationBridge.NativeCallbacks.TargetTypeVector_size(swigCPtr);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public TargetTypeProxy getitem(int index) {
    // The element arrives as an int and is cast to TargetTypeProxy only after the
    // pending-exception check passes.
    int ret = global::TotalStationBridge.NativeCallbacks.TargetTypeVector_getitem(swigCPtr, index);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return (TargetTypeProxy)ret;
  }
}

}
