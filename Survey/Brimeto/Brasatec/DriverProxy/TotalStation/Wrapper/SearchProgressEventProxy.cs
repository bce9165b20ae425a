/*
 * Wraps a native search-progress event and frees it only when it was given ownership at
 * construction. The progress value is read across the native boundary on each call.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// Tells a listener how far a multi-target search has come.
/// </summary>
public class SearchProgressEventProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native event; a wrapper that does not own it only zeroes
  /// its handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal SearchProgressEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(SearchProgressEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchProgressEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_SearchProgressEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual uint getSearchProgress() {
    // A pending native error is thrown after the call, so in that case the value read is discarded
    // and never returned.
    uint ret = NativeCallbacks.SearchProgressEventProxy_getSearchProgress(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
