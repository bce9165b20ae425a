/*
 * Wraps a native vision interface object in a managed class that forwards camera listing, camera
 * lookup and frame-decoder creation to VisionNativeMethods, rethrowing any exception the native
 * side left in PendingExceptionStore after each call. The base class receives the pointer upcast
 * to the common interface type, while swigCPtr keeps the original, and both are cleared through
 * the Dispose chain. getBrasatecVision is the entry point that turns a generic interface wrapper
 * into this one.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IBrasatecVisionProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by the native side to its own type, so base-class calls
  /// and the calls here each use the matching address.
  /// </summary>
  public IBrasatecVisionProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IBrasatecVisionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecVisionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecVisionProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it; the inherited ownership flag is
  /// cleared first, so it is already false when base.Dispose runs, and a repeated call finds a zero
  /// handle and does nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IBrasatecVisionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {    bool equal = false;    if (obj is IBrasatecVisionProxy) {      IBrasatecVisionProxy p = (IBrasatecVisionProxy)obj;      equal = (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());    }    return equal;  }

  public override int GetHashCode() {    return (int)swigCPtr.Handle.ToInt64();  }

  public virtual CameraInformationVector listAvailableCameras() {
    CameraInformationVector ret = new CameraInformationVector(VisionNativeMethods.CSharp_IBrasatecVisionProxy_listAvailableCameras(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual bool hasCamera(CameraInformationProxy cameraInformation) {
    bool ret = VisionNativeMethods.CSharp_IBrasatecVisionProxy_hasCamera(swigCPtr, (int)cameraInformation);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual ICameraProxy getCamera(CameraInformationProxy cameraId) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IBrasatecVisionProxy_getCamera(swigCPtr, (int)cameraId);
    // The camera wrapper is created as non-owning, so disposing it never deletes the native
    // camera; the result is null when the native side returns no camera.
    ICameraProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IFrameDecoderProxy CreateFrameDecoder(FrameDecoderTypeProxy type) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IBrasatecVisionProxy_CreateFrameDecoder(swigCPtr, (int)type);
    // Unlike getCamera, the decoder wrapper is created as owning (true), so the caller takes
    // responsibility for it.
    IFrameDecoderProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameDecoderProxy(cPtr, true);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static IBrasatecVisionProxy getBrasatecVision(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IBrasatecVisionProxy_getBrasatecVision(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecVisionProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecVisionProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
