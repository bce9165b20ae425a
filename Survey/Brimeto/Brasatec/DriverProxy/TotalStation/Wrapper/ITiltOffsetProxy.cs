/*
 * Wraps a native tilt offset, a kind of instrument error, and exposes its trunnion and sighting
 * values as doubles. Lifetime handling matches the other wrappers. The base holds the upcast
 * address, and Dispose deletes the native object only when it is owned. It then clears the handle
 * and disposes the base.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/**
 * 
 * < This class represents a proxy to the native tilt offset.
 */
public class ITiltOffsetProxy : IInstrumentErrorProxy {
  private HandleRef swigCPtr;

  internal ITiltOffsetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITiltOffsetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getHandleRef(ITiltOffsetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltOffsetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITiltOffsetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(Object obj) {
    bool equal = false;
    // A proxy of another type that wraps the same native object fails this type test, so it is
    // never equal.
    if (obj is ITiltOffsetProxy) {
      IntPtr address = ((ITiltOffsetProxy)obj).swigCPtr.Handle;
      equal = (((long)address) == ((long)swigCPtr.Handle));
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  
	/**
	 * < Gets the trunnion axis tilt offset.
	 */
  public virtual double getTrunnion() {
    double ret = NativeCallbacks.ITiltOffsetProxy_getTrunnion(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Like getTrunnion, this returns the native value unless an exception is pending, in which case
  /// it throws that exception.
  /// </summary>
  public virtual double getSighting() {
    double ret = NativeCallbacks.ITiltOffsetProxy_getSighting(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
