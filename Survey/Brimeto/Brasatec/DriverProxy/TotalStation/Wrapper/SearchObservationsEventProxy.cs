/*
 * Wraps a native search-observations event that is built from an observation container and gives
 * that container back through getObservation. Lifetime and errors follow the same handle pattern
 * as the other wrappers: the native event is deleted once, on Dispose or finalization, and only
 * when owned, and native errors surface through NativeCallbacks.PendingException.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class SearchObservationsEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SearchObservationsEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(SearchObservationsEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchObservationsEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteSearchObservationsEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is SearchObservationsEventProxy) {
      SearchObservationsEventProxy p = (SearchObservationsEventProxy)obj;
      equal = (p.swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public SearchObservationsEventProxy(TSObservationContainerProxy observation) : this(NativeCallbacks.NewSearchObservationsEventProxy(TSObservationContainerProxy.GetHandle(observation)), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public TSObservationContainerProxy getObservation() {
    // The returned wrapper is marked as owning its pointer, so disposing or finalizing it deletes
    // that native container. Each call creates a new managed wrapper.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeCallbacks.GetSearchObservationsEventObservation(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}
}
