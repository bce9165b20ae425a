/*
 * Wraps a native distance observation as a subclass of the observation proxy that reports its
 * slope distance. The base is built from the upcast pointer while this class keeps the derived
 * one, and Dispose frees through the derived delete before handing over to base.Dispose.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

public class IDistanceObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// Passes the upcast pointer and ownership to the base, and keeps the original pointer for
  /// getSlopeDistance.
  /// </summary>
  internal IDistanceObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IDistanceObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IDistanceObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDistanceObservationProxy() {
    Dispose();
  }

  /// <summary>
  /// Sets the shared ownership flag to false before the delete, so it is already false when
  /// base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IDistanceObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Compares the wrapped native addresses, so two proxies around one native object are equal; the
  /// hash is that address cut to int.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDistanceObservationProxy) {
      IntPtr otherCPtr = ((IDistanceObservationProxy)obj).swigCPtr.Handle;
      equal = (otherCPtr.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistance() {
    double ret = NativeCallbacks.IDistanceObservationProxy_getSlopeDistance(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
