/*
 * Wraps a native image property describing the telescope's pose relative to the instrument, in the
 * same way as the camera-to-telescope proxy. A native call supplies its property type, a static
 * helper returns the contract-side property as a non-owning proxy, and Dispose frees the native
 * object only when owned. Every native call is followed by a pending-exception check, so native
 * failures surface as managed exceptions.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy : IImagePropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock serializes concurrent Dispose calls on this instance, so the ownership check and
    // the delete happen as one step.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        VisionNativeMethods.CSharp_delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Finalization is suppressed after the first Dispose, so the finalizer does not repeat the
      // work.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj)
  {
     IntPtr cur_ptr = (obj is IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy) ? ((IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy)obj).swigCPtr.Handle : new IntPtr(0);
     return (obj is IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy) && swigCPtr.Handle.ToInt64() == cur_ptr.ToInt64();
  }

  public override int GetHashCode()
  {
     return (int)swigCPtr.Handle.ToInt64();
  }
  
  public override ImagePropertyTypeProxy getImagePropertyType() {
    int ret = VisionNativeMethods.CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagePropertyType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return (ImagePropertyTypeProxy)ret;
  }
  
    public static Brimeto.ContractsProxy.Wrapper.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy getContractProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy iObj)
    {
        IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getCPtr(iObj));
        if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
        // The contract proxy is created with ownership set to false, so this call does not make it
        // the owner of the native object. A zero pointer yields null.
        return (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(cPtr, false);
    }
}

}
