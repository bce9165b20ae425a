/*
 * Wraps a native image property describing the camera's pose relative to the telescope. It reports
 * its property type by overriding the base getter with a native call. Through a static helper, it
 * returns the matching contract-side property proxy without taking ownership. Native errors are
 * turned into managed exceptions right after each call, and an owned native object is deleted once
 * on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyExtrinsicCameraRelativeToTelescopeProxy : IImagePropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IImagePropertyExtrinsicCameraRelativeToTelescopeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        VisionNativeMethods.CSharp_delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj)
  {
     IntPtr cur_ptr = (obj is IImagePropertyExtrinsicCameraRelativeToTelescopeProxy) ? ((IImagePropertyExtrinsicCameraRelativeToTelescopeProxy)obj).swigCPtr.Handle : new IntPtr(0);
     // An object of another type gives false. Two proxies of this type that are both disposed hold
     // zero handles and therefore compare equal.
     return (obj is IImagePropertyExtrinsicCameraRelativeToTelescopeProxy) && swigCPtr.Handle.ToInt64() == cur_ptr.ToInt64();
  }

  public override int GetHashCode()
  {
     return (int)swigCPtr.Handle.ToInt64();
  }
  
  public override ImagePropertyTypeProxy getImagePropertyType() {
    int ret = VisionNativeMethods.CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagePropertyType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    // The native int is cast straight to the enum, so a value with no named member still passes
    // through as that number.
    return (ImagePropertyTypeProxy)ret;
  }
  
    public static Brimeto.ContractsProxy.Wrapper.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy getContractProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy iObj)
    {
        // A null iObj is not rejected here; getCPtr turns it into a zero handle, which is passed
        // on to the native call.
        IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy.getCPtr(iObj));
        if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
        return (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(cPtr, false);
    }
}

}
