/*
 * Wraps a native exposure image property and returns its exposure object as another proxy. The
 * wrapper deletes its native object on Dispose or finalization only when it owns it.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyExposureProxy : IImagePropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyExposureProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyExposureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IImagePropertyExposureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IImagePropertyExposureProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        VisionNativeMethods.CSharp_delete_IImagePropertyExposureProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj)
  {
     IntPtr cur_ptr = (obj is IImagePropertyExposureProxy) ? ((IImagePropertyExposureProxy)obj).swigCPtr.Handle : new IntPtr(0);
     return (obj is IImagePropertyExposureProxy) && swigCPtr.Handle.ToInt64() == cur_ptr.ToInt64();
  }

  public override int GetHashCode()
  {
     // The cast keeps only the low 32 bits of the address, so distinct pointers can share a hash,
     // while Equals still compares the full 64-bit value.
     return (int)swigCPtr.Handle.ToInt64();
  }
  
  public virtual IExposureProxy getExposure() {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyExposureProxy_getExposure(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    // A zero pointer maps to null. Otherwise the new proxy is created with ownership set to false,
    // so it does not mark itself as owner of the object it wraps.
    return (cPtr == IntPtr.Zero) ? null : new IExposureProxy(cPtr, false);
  }
}

}
