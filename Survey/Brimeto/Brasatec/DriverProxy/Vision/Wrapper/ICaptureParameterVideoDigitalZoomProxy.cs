/*
 * Wraps a native digital-zoom capture parameter as a subclass of IVideoCaptureParameterProxy,
 * passing step count, current step, step changes and magnification queries to VisionNativeMethods.
 * After each call it rethrows any exception left in PendingExceptionStore. It keeps its own handle
 * to the native object, while the base class gets the pointer converted by the upcast call.
 * Equality and hashing use the native address.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class ICaptureParameterVideoDigitalZoomProxy : IVideoCaptureParameterProxy , IDisposable {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the upcast pointer, and this class keeps the original for its
  /// own native calls.
  /// </summary>
  public ICaptureParameterVideoDigitalZoomProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterVideoDigitalZoomProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterVideoDigitalZoomProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears the inherited swigCMemOwn before deleting, so this delete runs at most once;
  /// base.Dispose then runs inside the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterVideoDigitalZoomProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address, so separate wrappers around one
  /// native object compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool ret;
    ICaptureParameterVideoDigitalZoomProxy o = obj as ICaptureParameterVideoDigitalZoomProxy;
    if (o != null) {
      ret = swigCPtr.Handle.ToInt64() == o.swigCPtr.Handle.ToInt64();
    }
    else {
      ret = false;
    }
    return ret;
  }

  /// <summary>
  /// The native address is cast to int, matching Equals, which compares the same address.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getNumberOfSteps() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int getZoomStep() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_getZoomStep(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setZoomStep(int step) {
    VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_setZoomStep(swigCPtr, step);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// The step to query is passed as an argument, so it need not be the step returned by
  /// getZoomStep.
  /// </summary>
  public virtual double getMagnification(int zoomStep) {
    double ret = VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_getMagnification(swigCPtr, zoomStep);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
