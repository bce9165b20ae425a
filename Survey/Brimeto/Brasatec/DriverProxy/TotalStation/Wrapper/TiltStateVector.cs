/*
 * Exposes a native vector of tilt states to managed code, with indexed access, a count and foreach
 * support. Ownership of the native vector is tracked by swigCMemOwn and honored by both Dispose
 * and the finalizer. The indexer and Count delegate to the native getitem and size calls. The
 * nested enumerator walks indices from 0 to Count minus one using those calls. Each native call is
 * followed by the bridge's pending-exception check, which rethrows any error the native side
 * recorded.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class TiltStateVector : global::System.Collections.Generic.IEnumerable<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TiltStateProxy>, global::System.Collections.IEnumerable {
  /// <summary>
  /// The HandleRef owner is this wrapper, which keeps it alive for the duration of each native call
  /// that receives the pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Marks whether this wrapper must delete the native vector. It is cleared before the delete so
  /// cleanup cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal TiltStateVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(TiltStateVector obj) {
    // Null maps to a zero handle, so native functions see a null pointer rather than managed code
    // throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Falls back to Dispose, so an owned native vector is freed even if Dispose was never called.
  /// </summary>
  ~TiltStateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Once the handle is zero, later calls skip native work and only suppress finalization.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::TotalStationBridge.NativeCallbacks.delete_TiltStateVector(swigCPtr);
        }
        // Cleared even for non-owned vectors, so the wrapper no longer points at native memory
        // after Dispose.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public TiltStateProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Casts the unsigned native size to the int that MoveNext and Current compare against.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TiltStateProxy> global::System.Collections.Generic.IEnumerable<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TiltStateProxy>.GetEnumerator() {
    return new TiltStateVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TiltStateVectorEnumerator(this);
  }

  /// <summary>
  /// All three GetEnumerator methods return a fresh enumerator positioned before the first element.
  /// This public one lets foreach use the concrete type.
  /// </summary>
  public TiltStateVectorEnumerator GetEnumerator() {
    return new TiltStateVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TiltStateVectorEnumerator : global::System.Collections.IEnumerator
    , global::System.Collections.Generic.IEnumerator<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TiltStateProxy>
  {
    private TiltStateVector collectionRef;
    /// <summary>
    /// -1 marks the position before the first element. Only a successful MoveNext advances it.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Element cached by the last successful MoveNext and returned by Current.
    /// </summary>
    private object currentObject;

    public TiltStateVectorEnumerator(TiltStateVector collection) {
      this.collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TiltStateProxy Current {
      get {
        // Throws when MoveNext has not yet succeeded or the position was reset. The second check
        // re-reads Count, so it also throws when the vector has shrunk below the current index.
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException(global::TotalStationBridge.StringTable.Get(33355));
        if (currentIndex > this.collectionRef.Count - 1)
          throw new global::System.InvalidOperationException(global::TotalStationBridge.StringTable.Get(33312));
        return (TiltStateProxy)currentObject;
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
      // With 2 elements, the first two calls move the index to 0 and then 1. The third call sees 1
      // + 1 < 2 fail and returns false.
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
    /// Resets only the position. The enumerator owns nothing native, and the vector stays usable.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
    #endregion
  }

  public TiltStateVector() : this(global::TotalStationBridge.NativeCallbacks.new_TiltStateVector__SWIG_0(), true) {
    // Rethrows any error recorded by the native constructor.
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
  }

  public uint size() {
    uint ret = global::TotalStationBridge.NativeCallbacks.TiltStateVector_size(swigCPtr);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public TiltStateProxy getitem(int index) {
    // The state comes back as an int and is cast to TiltStateProxy only after the
    // pending-exception check passes.
    int ret = global::TotalStationBridge.NativeCallbacks.TiltStateVector_getitem(swigCPtr, index);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return (TiltStateProxy)ret;
  }
}

}
