/*
 * Wraps a native image capture and reads its stream bytes, width, height, format, timestamp and
 * typed properties. Each read is one native call followed by a pending-exception check. The proxy
 * extends ICaptureProxy: it keeps its own pointer while the base holds the upcast one, and Dispose
 * releases them in a fixed order. getIImageCapture turns a generic capture proxy into this type,
 * and getProperty hands out non-owning property proxies.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IImageCaptureProxy : ICaptureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast function, which may differ from
  /// cPtr; this class keeps the original for its own calls.
  /// </summary>
  public IImageCaptureProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImageCaptureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImageCaptureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the capture's own native destructor and clears the ownership flag inherited
  /// from ICaptureProxy before base.Dispose runs last.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImageCaptureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  
  
  	/// <summary>
  	/// Equality is by native pointer, so two distinct proxies wrapping the same capture are equal.
  	/// After Dispose the handle is zero, so disposed instances compare equal to each other.
  	/// </summary>
  	public override bool Equals(object obj) {
        bool equals = false;
        IImageCaptureProxy o = obj as IImageCaptureProxy;
  		if (o != null &&
            o.swigCPtr.Handle == this.swigCPtr.Handle) {
  			equals = true;
  		}
  		return equals;
  	}
  
  	public override int GetHashCode() {
  		// Uses the same handle as Equals to stay consistent with it; on 64-bit the unchecked cast
  		// keeps only the low 32 bits.
  		return (int)swigCPtr.Handle.ToInt64();
  	}



  public virtual int getStreamLength() {
    int ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getStreamLength(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int getStream(byte[] buffer) {
    // A null buffer throws NullReferenceException on buffer.Length before any native call; the
    // array is passed together with its full length.
    int ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getStream(swigCPtr, buffer, buffer.Length);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual uint getWidth() {
    uint ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getWidth(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual uint getHeight() {
    uint ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getHeight(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual ImageFormatTypeProxy getFormat() {
    // The native int is cast straight to the enum; a value the enum does not define is not
    // rejected.
    ImageFormatTypeProxy ret = (ImageFormatTypeProxy)VisionNativeMethods.CSharp_IImageCaptureProxy_getFormat(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual long getTimeStamp() {
    long ret = VisionNativeMethods.CSharp_IImageCaptureProxy_getTimeStamp(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual bool hasProperty(ImagePropertyTypeProxy type) {
    bool ret = VisionNativeMethods.CSharp_IImageCaptureProxy_hasProperty(swigCPtr, (int)type);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IImagePropertyProxy getProperty(ImagePropertyTypeProxy type) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImageCaptureProxy_getProperty(swigCPtr, (int)type);
    // Property proxies do not own their native object, so disposing them never deletes it; a zero
    // pointer gives null.
    IImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static IImageCaptureProxy getIImageCapture(ICaptureProxy iObj) {
    // A null iObj becomes a zero handle through ICaptureProxy.getCPtr. A zero result gives null,
    // and a non-null result is a proxy that does not own the native capture.
    IntPtr cPtr = VisionNativeMethods.CSharp_IImageCaptureProxy_getIImageCapture(ICaptureProxy.getCPtr(iObj));
    IImageCaptureProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageCaptureProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
