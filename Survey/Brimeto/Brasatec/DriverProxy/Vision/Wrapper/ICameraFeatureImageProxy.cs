/*
 * Wraps a native image feature object and exposes capture calls that return capture proxies. It
 * keeps its own pointer beside the upcast one held by ICameraFeatureProxy. Its Dispose deletes the
 * native object at most once, only when it owns it, and then hands off to the base.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;

using App.Imaging;

public class ICameraFeatureImageProxy : ICameraFeatureProxy {
  private HandleRef swigCPtr;

  public ICameraFeatureImageProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraFeatureImageProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureImageProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureImageProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Same once-only delete as the other feature wrappers: the flag is cleared first, so
        // base.Dispose does not delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraFeatureImageProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object	obj) {
    if (this == obj)
      return true;
    ICameraFeatureImageProxy other = obj as ICameraFeatureImageProxy;
    if (other == null)
      return false;
    return (swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ICaptureProxy captureImage() {
    IntPtr tmp  = VisionNativeMethods.CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0(swigCPtr);
    // The capture wrapper is made with ownership false, so disposing it never deletes the native
    // capture. A zero pointer yields null.
    ICaptureProxy ret = (tmp == IntPtr.Zero) ? null : new ICaptureProxy(tmp, false);
    // The wrapper is built before the pending check. When a native error is pending, the wrapper
    // is dropped and the exception is thrown instead.
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual ICaptureProxy captureImage(ICaptureParameterVector captureParameters) {
    // The parameter vector is passed by its native handle. The result is handled exactly as in the
    // overload without parameters.
    IntPtr tmp  = VisionNativeMethods.CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    ICaptureProxy ret = (tmp == IntPtr.Zero) ? null : new ICaptureProxy(tmp, false);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
