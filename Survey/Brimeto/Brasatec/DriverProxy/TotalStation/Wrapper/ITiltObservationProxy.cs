/*
 * Wraps a native tilt observation derived from ITSObservationProxy and reads its trunnion and
 * sighting values as doubles. Construction passes the upcast address to the base. Dispose deletes
 * the native object only when it is owned, then calls base.Dispose. Equality and hashing use this
 * level's native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/**
 * < This class represents a proxy to the native tilt observation.
 */
public class ITiltObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal ITiltObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITiltObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getHandleRef(ITiltObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A second Dispose, or a finalizer run after an explicit call, finds a zero handle and skips
      // deletion.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITiltObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    if (obj is ITiltObservationProxy) {
      IntPtr address = ((ITiltObservationProxy)obj).swigCPtr.Handle;
      equal = (((long)address) == ((long)swigCPtr.Handle));
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getTrunnion() {
    // Each getter reads through the native handle and rethrows any pending native exception, so a
    // failed read never returns a value.
    double ret = NativeCallbacks.ITiltObservationProxy_getTrunnion(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSighting() {
    double ret = NativeCallbacks.ITiltObservationProxy_getSighting(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
