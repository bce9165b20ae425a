/*
 * Wraps a native distance-accuracy observation as a kind of observation proxy that exposes its
 * slope-distance accuracy. It keeps the derived pointer for its own calls while the base gets the
 * upcast one, and Dispose deletes through the derived entry point before calling base.Dispose.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

public class IDistanceAccuracyObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer returned by the upcast call, with the same ownership flag; this
  /// class keeps the unconverted pointer.
  /// </summary>
  internal IDistanceAccuracyObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IDistanceAccuracyObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IDistanceAccuracyObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDistanceAccuracyObservationProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears the inherited ownership flag before the delete, so base.Dispose runs with the flag
  /// already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IDistanceAccuracyObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equal only when both wrap the same native address, even as separate managed objects;
  /// GetHashCode truncates that address to int.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDistanceAccuracyObservationProxy) {
      IntPtr otherCPtr = ((IDistanceAccuracyObservationProxy)obj).swigCPtr.Handle;
      equal = (otherCPtr.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistanceAccuracy() {
    double ret = NativeCallbacks.IDistanceAccuracyObservationProxy_getSlopeDistanceAccuracy(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
