/*
 * Wraps a native panorama feature object with calls to start, stop, suspend and resume a panorama.
 * Each call forwards swigCPtr to its native entry point, then rethrows any exception left pending
 * by that call. The wrapper tracks no panorama state of its own, so the order of these calls is
 * not checked on the managed side. Ownership and disposal follow the same pattern as the other
 * feature wrappers.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;

using App.Imaging;

public class ICameraFeaturePanoramaProxy : ICameraFeatureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the ownership flag, and this class keeps cPtr for the
  /// panorama calls.
  /// </summary>
  public ICameraFeaturePanoramaProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeaturePanoramaProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeaturePanoramaProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the proxy was already disposed or was built from a zero pointer. In
      // that case nothing is deleted here, but base.Dispose still runs.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraFeaturePanoramaProxy(swigCPtr);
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
    ICameraFeaturePanoramaProxy other = obj as ICameraFeaturePanoramaProxy;
    if (other == null)
      return false;
    return (swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void startPanorama(IPanoramicCaptureParameterVector captureParameters) {
    // The parameters are passed through the vector's GetNativeHandle, not the GetCPtr used by the
    // image feature's capture call.
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_startPanorama(swigCPtr, IPanoramicCaptureParameterVector.GetNativeHandle(captureParameters));
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public virtual void stopPanorama() {
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_stopPanorama(swigCPtr);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public virtual void suspendPanorama() {
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_suspendPanorama(swigCPtr);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public virtual void resumePanorama() {
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_resumePanorama(swigCPtr);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
