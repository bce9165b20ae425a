/*
 * Gives managed code read access to a native ppm correction parameter. Both getters forward to
 * NativeCallbacks and rethrow any exception the native side left pending.
 * getBrasatecPpmCorrectionParameter converts a generic interface proxy into a non-owning wrapper,
 * or returns null when the conversion gives a zero pointer. Dispose frees the native object only
 * for wrappers built as owners.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IBrasatecPpmCorrectionParameterProxy : Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer; swigCPtr keeps the original one for this class's own
  /// calls.
  /// </summary>
  internal IBrasatecPpmCorrectionParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecPpmCorrectionParameterProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecPpmCorrectionParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecPpmCorrectionParameterProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the object was already released, so repeated Dispose calls make no
      // further native delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecPpmCorrectionParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrasatecPpmCorrectionParameterProxy iObj = obj as IBrasatecPpmCorrectionParameterProxy;
    return (iObj == null) ? false : (swigCPtr.Handle == iObj.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The double comes straight from native code, but the pending check runs before it is returned,
  /// so a failed read throws instead of yielding a value.
  /// </summary>
  public virtual double getCarrierWaveLength() {
    double ret = NativeCallbacks.IBrasatecPpmCorrectionParameterProxy_getCarrierWaveLength(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getRefractiveIndex() {
    double ret = NativeCallbacks.IBrasatecPpmCorrectionParameterProxy_getRefractiveIndex(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecPpmCorrectionParameterProxy getBrasatecPpmCorrectionParameter(Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecPpmCorrectionParameterProxy_getBrasatecPpmCorrectionParameter(Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // Non-owning, so the native memory is not deleted when this wrapper is disposed.
    IBrasatecPpmCorrectionParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecPpmCorrectionParameterProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
