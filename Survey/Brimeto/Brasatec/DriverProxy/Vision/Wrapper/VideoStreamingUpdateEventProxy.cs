/*
 * Holds a handle to a native video-streaming update event created for an image capture, and gives
 * that capture back as a wrapper. Equality and hashing follow the native address, not the managed
 * object.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
public class VideoStreamingUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VideoStreamingUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VideoStreamingUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VideoStreamingUpdateEventProxy() {
    Dispose();
  }

  /// <summary>
  /// As in the other handle wrappers, only an owning instance deletes the native object, and
  /// zeroing the handle makes repeated calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_VideoStreamingUpdateEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool result = false;
    VideoStreamingUpdateEventProxy tmp = obj as VideoStreamingUpdateEventProxy;
    if (tmp == (VideoStreamingUpdateEventProxy)null) {
      return false;
    } else if (!(obj is VideoStreamingUpdateEventProxy)) {
      return false;
    } else {
      IntPtr otherPtr = ((VideoStreamingUpdateEventProxy)obj).swigCPtr.Handle;
      result = (swigCPtr.Handle).ToInt64() == otherPtr.ToInt64();
    }
    return result;
  }

  public override int GetHashCode() {
    // On 64-bit the address is truncated to its low 32 bits, so distinct handles can share a hash
    // code, which Equals still tells apart.
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

  public VideoStreamingUpdateEventProxy(IImageCaptureProxy imageCapture) : this(VisionNativeMethods.CSharp_new_VideoStreamingUpdateEventProxy(IImageCaptureProxy.getCPtr(imageCapture)), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public IImageCaptureProxy getImageCapture() {
    // The wrapper is created with ownership false, so disposing it leaves the native capture in
    // place.
    IImageCaptureProxy ret = new IImageCaptureProxy(VisionNativeMethods.CSharp_VideoStreamingUpdateEventProxy_getImageCapture(swigCPtr), false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }
}

}
