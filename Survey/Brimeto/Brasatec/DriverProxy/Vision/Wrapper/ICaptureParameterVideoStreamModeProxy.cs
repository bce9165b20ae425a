/*
 * Exposes a native video stream-mode capture parameter to managed code, so callers can list the
 * supported modes, check one, and read or change the current one. Enum values cross the boundary
 * as int. After each native call, any pending native exception is taken from PendingExceptionStore
 * and thrown before a result is returned. Disposal frees the native object only when this wrapper
 * owns it, then hands over to IVideoCaptureParameterProxy.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class ICaptureParameterVideoStreamModeProxy : IVideoCaptureParameterProxy {
  private HandleRef swigCPtr;

  public ICaptureParameterVideoStreamModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterVideoStreamModeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a handle of IntPtr.Zero, so an absent object can be passed to native
  /// code as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ICaptureParameterVideoStreamModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterVideoStreamModeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterVideoStreamModeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Identity is the native address, not the wrapper. Two wrappers over the same pointer are equal,
  /// and after Dispose any two disposed instances compare equal because both hold IntPtr.Zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICaptureParameterVideoStreamModeProxy)
      equal = (((ICaptureParameterVideoStreamModeProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  /// <summary>
  /// In a 64-bit process the address is cut to its low 32 bits, so equal objects still produce the
  /// same hash.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  public virtual VideoStreamModeVector listSupportedVideoStreamModes() {
    VideoStreamModeVector ret = new VideoStreamModeVector(VisionNativeMethods.CSharp_ICaptureParameterVideoStreamModeProxy_listSupportedVideoStreamModes(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(VideoStreamModeProxy videoStreamMode) {
    bool ret = VisionNativeMethods.CSharp_ICaptureParameterVideoStreamModeProxy_isSupported(swigCPtr, (int)videoStreamMode);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual VideoStreamModeProxy getVideoStreamMode() {
    VideoStreamModeProxy ret = (VideoStreamModeProxy)VisionNativeMethods.CSharp_ICaptureParameterVideoStreamModeProxy_getVideoStreamMode(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setVideoStreamMode(VideoStreamModeProxy videoStreamMode) {
    VisionNativeMethods.CSharp_ICaptureParameterVideoStreamModeProxy_setVideoStreamMode(swigCPtr, (int)videoStreamMode);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
