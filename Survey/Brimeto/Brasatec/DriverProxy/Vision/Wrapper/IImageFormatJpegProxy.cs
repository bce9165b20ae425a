/*
 * Wraps a native JPEG image format, adding get and set of a quality value to the generic format
 * proxy it extends. Each native call is followed by a pending-exception check.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IImageFormatJpegProxy : IImageFormatProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the upcast pointer, and this class keeps cPtr for its own calls and delete.
  /// </summary>
  public IImageFormatJpegProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImageFormatJpegProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImageFormatJpegProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageFormatJpegProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears the inherited swigCMemOwn after deleting, so IImageFormatProxy.Dispose, called last,
  /// sees the flag off and only zeroes its own handle instead of deleting a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImageFormatJpegProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  
  
  	public override bool Equals(object obj) {
        bool equals = false;
        IImageFormatJpegProxy o = obj as IImageFormatJpegProxy;
  		if (o != null &&
            o.swigCPtr.Handle == this.swigCPtr.Handle) {
  			equals = true;
  		}
  		return equals;
  	}
  
  	public override int GetHashCode() {
  		return (int)swigCPtr.Handle.ToInt64();
  	}



  public virtual double getQuality() {
    double ret = VisionNativeMethods.CSharp_IImageFormatJpegProxy_getQuality(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setQuality(double quality) {
    // No range check happens on the managed side: any double goes to native code, and errors
    // surface only through the pending-exception check.
    VisionNativeMethods.CSharp_IImageFormatJpegProxy_setQuality(swigCPtr, quality);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
