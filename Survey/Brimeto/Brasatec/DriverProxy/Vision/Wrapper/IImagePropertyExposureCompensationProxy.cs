/*
 * Wraps a native exposure-compensation image property and reads its exposure value through a
 * native call. Dispose, run directly or from the finalizer, deletes the native object only while
 * this wrapper owns it. Equality and hashing use the pointer address.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyExposureCompensationProxy : IImagePropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyExposureCompensationProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyExposureCompensationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IImagePropertyExposureCompensationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IImagePropertyExposureCompensationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Clearing the flag before the delete means a later call, such as the finalizer after an
        // explicit Dispose, skips the delete and does not free the object twice.
        swigCMemOwn = false;
        VisionNativeMethods.CSharp_delete_IImagePropertyExposureCompensationProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj)
  {
     IntPtr cur_ptr = (obj is IImagePropertyExposureCompensationProxy) ? ((IImagePropertyExposureCompensationProxy)obj).swigCPtr.Handle : new IntPtr(0);
     return (obj is IImagePropertyExposureCompensationProxy) && swigCPtr.Handle.ToInt64() == cur_ptr.ToInt64();
  }

  public override int GetHashCode()
  {
     return (int)swigCPtr.Handle.ToInt64();
  }
  
  public virtual double getExposureValue() {
    double ret = VisionNativeMethods.CSharp_IImagePropertyExposureCompensationProxy_getExposureValue(swigCPtr);
    // Errors raised inside the native call are stored rather than thrown across the boundary. This
    // check rethrows them here, before the returned value is used.
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }
}

}
