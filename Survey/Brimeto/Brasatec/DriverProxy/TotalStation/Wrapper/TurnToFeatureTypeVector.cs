/*
 * Wraps a native list of turn-feature kinds as a read-only enumerable. It has no public
 * constructor and no Add, so instances are made only inside this assembly from an existing native
 * pointer. Each read goes to the native side.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// A native list of the feature kinds a turn of the servo supports.
/// </summary>
public class TurnToFeatureTypeVector : IDisposable, System.Collections.Generic.IEnumerable<TurnToFeatureTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TurnToFeatureTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(TurnToFeatureTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TurnToFeatureTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Concurrent Dispose calls are serialized, and the ownership flag is cleared before the
    // delete, so only the first call frees the list.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_TurnToFeatureTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public virtual uint size() {
    uint ret = NativeCallbacks.TurnToFeatureTypeVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual TurnToFeatureTypeProxy getitem(int index) {
    // The native number is cast straight to the enum; a cast never fails, even for a value with no
    // named member.
    TurnToFeatureTypeProxy ret = (TurnToFeatureTypeProxy)NativeCallbacks.TurnToFeatureTypeVector_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public System.Collections.Generic.IEnumerator<TurnToFeatureTypeProxy> GetEnumerator() {
    // Each step calls size and getitem on the native side again, and either can throw a pending
    // native error partway through enumeration.
    for (int i = 0; i < Count; i++)
      yield return getitem(i);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}

}
