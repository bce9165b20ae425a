/*
 * Wraps a native trunnion-axis error object under the instrument-error proxy base and exposes its
 * angle as a double read from native code. Pointer lifetime is handled as in the target wrappers:
 * release on Dispose or finalization, only when owned, then chain to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class ITrunnionAxisErrorProxy : IInstrumentErrorProxy {
  private HandleRef swigCPtr;

  internal ITrunnionAxisErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ITrunnionAxisErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ITrunnionAxisErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only forwards to Dispose, which suppresses any later finalization once it has
  /// run.
  /// </summary>
  ~ITrunnionAxisErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_ITrunnionAxisErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    return obj is ITrunnionAxisErrorProxy && ((ITrunnionAxisErrorProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getAngle() {
    double ret = NativeCallbacks.ITrunnionAxisErrorProxy_getAngle(swigCPtr);
    // A native failure during the read is rethrown here, so a possibly meaningless angle never
    // reaches the caller.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
