/*
 * Exposes a native reticle interface to managed code as a brightness value that can be read and
 * set. getBrasatecReticle turns a generic interface proxy into this wrapper, or into null when the
 * native side returns no pointer. The getter and setter forward the stored native pointer through
 * NativeCallbacks, and after each call they throw any exception the native side queued, so a
 * failed native call does not return silently.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;

public class IBrasatecReticleProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  internal IBrasatecReticleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecReticleProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IBrasatecReticleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecReticleProxy() {
    Dispose();
  }

      public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete, so a second Dispose finds the flag false
        // and the handle zero and deletes nothing twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecReticleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      return obj is IBrasatecReticleProxy && swigCPtr.Handle.ToInt64() == ((IBrasatecReticleProxy) obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode(){
      // The 64-bit address is cast to int, so equal handles always give equal hashes, which agrees
      // with Equals.
      return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getReticleBrightness() {
    int ret = NativeCallbacks.IBrasatecReticleProxy_getReticleBrightness(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setReticleBrightness(int brightness) {
    // The brightness goes to the native side unchecked here; any native error surfaces as the
    // pending exception thrown on the next line.
    NativeCallbacks.IBrasatecReticleProxy_setReticleBrightness(swigCPtr, brightness);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecReticleProxy getBrasatecReticle(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecReticleProxy_getBrasatecReticle(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecReticleProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecReticleProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
