/*
 * Wraps a native video-resolution capture parameter so managed code can list the supported
 * resolutions, test one, and read or set the current one. Each query passes the native handle to a
 * VisionNativeMethods entry point, then rethrows any exception the native side left in
 * PendingExceptionStore. Construction and disposal chain to IVideoCaptureParameterProxy, which
 * holds an upcast pointer to the same native object.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class ICaptureParameterVideoResolutionProxy : IVideoCaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  public ICaptureParameterVideoResolutionProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterVideoResolutionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterVideoResolutionProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the shared swigCMemOwn before the delete means base.Dispose finds no ownership left
  /// and does not free the same native object again. A repeat call finds a zero handle and only
  /// reaches base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterVideoResolutionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICaptureParameterVideoResolutionProxy)
      equal = (((ICaptureParameterVideoResolutionProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  /// <summary>
  /// The vector is constructed with ownership set to true, so it becomes responsible for releasing
  /// the native list it wraps.
  /// </summary>
  public virtual ResolutionVector listSupportedResolutions() {
    ResolutionVector ret = new ResolutionVector(VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_listSupportedResolutions(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(ResolutionProxy videoResolution) {
    bool ret = VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_isSupported(swigCPtr, (int)videoResolution);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual ResolutionProxy getResolution() {
    ResolutionProxy ret = (ResolutionProxy)VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_getResolution(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setResolution(ResolutionProxy resolution) {
    VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_setResolution(swigCPtr, (int)resolution);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
