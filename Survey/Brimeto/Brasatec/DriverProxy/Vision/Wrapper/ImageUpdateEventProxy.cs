/*
 * Wraps a native image update event that carries an image capture, either creating a new event
 * from an IImageCaptureProxy or wrapping an existing pointer, and hands the image back as a
 * non-owning wrapper. Every native call rethrows an exception left pending by the native side.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ImageUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ImageUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImageUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ImageUpdateEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {    bool equal = false;    if (obj is ImageUpdateEventProxy) {      ImageUpdateEventProxy p = (ImageUpdateEventProxy)obj;      equal = (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());    }    return equal;  }

  public override int GetHashCode() {    return (int)swigCPtr.Handle.ToInt64();  }

  /// <summary>
  /// The new event is owned by this wrapper; a null image reaches native code as a zero handle.
  /// </summary>
  public ImageUpdateEventProxy(IImageCaptureProxy image) : this(VisionNativeMethods.CSharp_new_ImageUpdateEventProxy(IImageCaptureProxy.getCPtr(image)), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public IImageCaptureProxy getImage() {
    // There is no zero-pointer check here, so a wrapper is returned even when the native pointer
    // is zero; it is created with cMemoryOwn false.
    IImageCaptureProxy ret = new IImageCaptureProxy(VisionNativeMethods.CSharp_ImageUpdateEventProxy_getImage(swigCPtr), false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }
}

}
