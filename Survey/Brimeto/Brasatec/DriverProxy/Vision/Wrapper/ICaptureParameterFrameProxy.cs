/*
 * Lists frame types and creates a frame of one type. It also sets or reads the frame held by a
 * native capture-parameter object and asks that object for a panorama estimate. It extends
 * IPanoramicCaptureParameterProxy through an upcast address, so it keeps its own handle and
 * releases it before its base.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterFrameProxy : IPanoramicCaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the address converted by the native upcast, while this level keeps cPtr for its
  /// own calls.
  /// </summary>
  public ICaptureParameterFrameProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterFrameProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterFrameProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterFrameProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      // The base release runs last, inside the same lock, after this level's handle has been
      // zeroed.
      base.Dispose();
    }
  }
  public override bool Equals(Object obj){   
	ICaptureParameterFrameProxy ite = obj as ICaptureParameterFrameProxy;      
	if (ite == null) return false;
	return swigCPtr.Handle== ite.swigCPtr.Handle; 
  }

  public override int GetHashCode() {
	  return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual FrameTypeVector listAllFrameTypes() {
    // The vector wrapper takes ownership and is built with no zero check, so a zero address is
    // wrapped as it is instead of becoming null.
    FrameTypeVector ret = new FrameTypeVector(VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_listAllFrameTypes(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IFrameProxy createFrame(FrameTypeProxy frameType) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_createFrame(swigCPtr, (int)frameType);
    // The new frame comes back in a non-owning wrapper, so disposing it does not delete the frame;
    // a zero address yields null.
    IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IFrameProxy getFrame() {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_getFrame(swigCPtr);
    IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setFrame(IFrameProxy frame) {
    // A null frame sends a zero address to the native call.
    VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_setFrame(swigCPtr, IFrameProxy.getCPtr(frame));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public virtual IPanoramaEstimateProxy estimatePanorama() {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_estimatePanorama(swigCPtr);
    IPanoramaEstimateProxy ret = (cPtr == IntPtr.Zero) ? null : new IPanoramaEstimateProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }
}
}
