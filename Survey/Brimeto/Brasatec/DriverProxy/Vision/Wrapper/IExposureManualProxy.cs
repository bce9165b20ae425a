/*
 * Wraps the manual-exposure variant of a native exposure object. Managed code can read the allowed
 * exposure range and get or set the exposure time in milliseconds. Each accessor passes the
 * derived pointer to VisionNativeMethods and throws any pending native exception before returning.
 * Lifetime follows the same pattern as the other exposure wrappers and ends in
 * IExposureProxy.Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IExposureManualProxy : IExposureProxy {
  private HandleRef swigCPtr;

  internal IExposureManualProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IExposureManualProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getManualCPtr(IExposureManualProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExposureManualProxy() {
    Dispose();
  }

  /// <summary>
  /// This runs under lock(this) because the finalizer may also call it. The derived delete happens
  /// first, and the cleared ownership flag keeps IExposureProxy.Dispose from deleting the object
  /// again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IExposureManualProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IExposureManualProxy)
      equal = (((IExposureManualProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  public virtual double getMinExposureMilliseconds() {
    double ret = VisionNativeMethods.CSharp_IExposureManualProxy_getMinExposureMilliseconds(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual double getMaxExposureMilliseconds() {
    double ret = VisionNativeMethods.CSharp_IExposureManualProxy_getMaxExposureMilliseconds(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual double getMilliseconds() {
    double ret = VisionNativeMethods.CSharp_IExposureManualProxy_getMilliseconds(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value is passed to the native setter unchanged, with no check against
  /// getMinExposureMilliseconds or getMaxExposureMilliseconds on this side. A native error comes
  /// back as the thrown pending exception.
  /// </summary>
  public virtual void setMilliseconds(double milliseconds) {
    VisionNativeMethods.CSharp_IExposureManualProxy_setMilliseconds(swigCPtr, milliseconds);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
