/*
 * Wraps a native vector of target states behind a pointer handle so managed code can read its size
 * and elements and walk it with foreach. The native pointer lives in swigCPtr, and when
 * swigCMemOwn is set the native vector is deleted on Dispose or finalization. The indexer, Count
 * and the enumerator all end in the native size and getitem calls. After each native call the
 * bridge's pending-exception flag is checked, so a failure recorded on the native side is thrown
 * as a managed exception right after the call returns.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class TargetStateVector : System.Collections.Generic.IEnumerable<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetStateProxy>, System.Collections.IEnumerable {
  /// <summary>
  /// The HandleRef names this wrapper as its owner, which keeps the wrapper reachable for the whole
  /// of any native call that receives the handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must free the native vector. It is cleared before the delete call
  /// so a repeated Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal TargetStateVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(TargetStateVector obj) {
    // A null wrapper maps to a zero handle, so native code is handed a null pointer instead of
    // managed code throwing on the null reference.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same cleanup, so an owning wrapper that was never disposed still frees
  /// its native vector when collected.
  /// </summary>
  ~TargetStateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // After the first pass the handle is zero, so later calls only suppress finalization again.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::TotalStationBridge.NativeCallbacks.delete_TargetStateVector(swigCPtr);
        }
        // The handle is zeroed even when the vector is not owned, so the wrapper stops referring
        // to memory it does not control.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public TargetStateProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetStateProxy> global::System.Collections.Generic.IEnumerable<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetStateProxy>.GetEnumerator() {
    return new TargetStateVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TargetStateVectorEnumerator(this);
  }

  /// <summary>
  /// This public overload lets foreach bind to the concrete enumerator type. Each of the three
  /// GetEnumerator methods returns a fresh enumerator positioned before the first element.
  /// </summary>
  public TargetStateVectorEnumerator GetEnumerator() {
    return new TargetStateVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TargetStateVectorEnumerator : global::System.Collections.IEnumerator
    , global::System.Collections.Generic.IEnumerator<global::Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TargetStateProxy>
  {
    private TargetStateVector collectionRef;
    /// <summary>
    /// -1 means before the first element. MoveNext raises it by one only while it stays below
    /// Count.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by the last successful MoveNext, so Current does not fetch the
    /// element again.
    /// </summary>
    private object currentObject;

    public TargetStateVectorEnumerator(TargetStateVector collection) {
      this.collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TargetStateProxy Current {
      get {
        // Throws when MoveNext has not yet succeeded or the position was reset by Reset or
        // Dispose. The second check re-reads Count, so it also throws when the vector has shrunk
        // below the current index.
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException(global::TotalStationBridge.StringTable.Get(33355));
        if (currentIndex > this.collectionRef.Count - 1)
          throw new global::System.InvalidOperationException(global::TotalStationBridge.StringTable.Get(33312));
        return (TargetStateProxy)currentObject;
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
      // Count is read on every call. With 3 elements, successive calls move the index to 0, 1 and
      // 2, and the fourth call returns false with the index left at 2.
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
    /// Only resets the position. The enumerator frees nothing native, so the vector stays usable.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
    #endregion
  }

  public TargetStateVector() : this(global::TotalStationBridge.NativeCallbacks.new_TargetStateVector__SWIG_0(), true) {
    // If the native constructor recorded an error, it is rethrown here before the new wrapper is
    // handed back.
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
  }

  public uint size() {
    uint ret = global::TotalStationBridge.NativeCallbacks.TargetStateVector_size(swigCPtr);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public TargetStateProxy getitem(int index) {
    // The element comes back as an int and is cast to TargetStateProxy only after the
    // pending-exception check has passed.
    int ret = global::TotalStationBridge.NativeCallbacks.TargetStateVector_getitem(swigCPtr, index);
    if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending) throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
    return (TargetStateProxy)ret;
  }
}

}
