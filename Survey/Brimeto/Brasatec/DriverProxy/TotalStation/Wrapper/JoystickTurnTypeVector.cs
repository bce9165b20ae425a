/*
 * Presents a native vector of JoystickTurnTypeProxy values as a read-only collection. Count and
 * the indexer go through Size and getitem, and each of those calls into native code and rethrows
 * any exception it left pending. The nested enumerator starts before the first item, reads Count
 * again on every MoveNext and caches the item it moved to. Dispose deletes the native vector only
 * when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class JoystickTurnTypeVector : global::System.Collections.IEnumerable
    , global::System.Collections.Generic.IEnumerable<JoystickTurnTypeProxy>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal JoystickTurnTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(JoystickTurnTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~JoystickTurnTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared first, so a repeat Dispose or the finalizer does not delete twice.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.delete_JoystickTurnTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }


  public JoystickTurnTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Size returns uint, so a size above int.MaxValue would not fit in the cast.
      return (int)Size();
    }
  }

#pragma warning disable 693

  global::System.Collections.Generic.IEnumerator<JoystickTurnTypeProxy> global::System.Collections.Generic.IEnumerable<JoystickTurnTypeProxy>.GetEnumerator() {
    return new JoystickTurnTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new JoystickTurnTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this typed method rather than the interface versions.
  /// </summary>
  public JoystickTurnTypeVectorEnumerator GetEnumerator() {
    return new JoystickTurnTypeVectorEnumerator(this);
  }

  public sealed class JoystickTurnTypeVectorEnumerator : global::System.Collections.IEnumerator
    , global::System.IDisposable
    , global::System.Collections.Generic.IEnumerator<JoystickTurnTypeProxy>
    {
    private JoystickTurnTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public JoystickTurnTypeVectorEnumerator(JoystickTurnTypeVector collection) {
      collectionRef = collection;
      // An index of -1 marks "before the first item" until MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public JoystickTurnTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Compares against the live Count, so the check follows changes in the native size.
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (JoystickTurnTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With size 2, MoveNext moves to 0, then 1, then returns false with the index left at 1.
      bool moveOkay = (currentIndex+1 < size);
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
    #region IDisposable Support

    /// <summary>
    /// Only resets the position; the native vector is not touched.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    #endregion
  }
  public uint Size() {
    uint ret = NativeCallbacks.JoystickTurnTypeVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public JoystickTurnTypeProxy getitem(int index) {
    // The value from the native call is cast to the proxy type.
    JoystickTurnTypeProxy ret = (JoystickTurnTypeProxy)NativeCallbacks.JoystickTurnTypeVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The new native vector is owned by this wrapper, so Dispose will delete it.
  /// </summary>
  public JoystickTurnTypeVector() : this(NativeCallbacks.new_JoystickTurnTypeVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

#pragma warning restore 693
}

}
