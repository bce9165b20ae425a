/*
 * Wraps a native camera-specs image property in a managed proxy that holds the native pointer.
 * Dispose, called directly or from the finalizer, deletes the native object only while this
 * wrapper owns it. Equality and hashing use the pointer address. The static getContractProperty
 * passes the pointer to native code and wraps the returned contract property without taking
 * ownership.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyCameraSpecsProxy : IImagePropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class is built from the pointer returned by the upcast call, while swigCPtr keeps the
  /// pointer exactly as passed. The HandleRef ties that pointer to this wrapper, so the wrapper is
  /// not collected while a native call is using it.
  /// </summary>
  public IImagePropertyCameraSpecsProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyCameraSpecsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IImagePropertyCameraSpecsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IImagePropertyCameraSpecsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        VisionNativeMethods.CSharp_delete_IImagePropertyCameraSpecsProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj)
  {
     IntPtr cur_ptr = (obj is IImagePropertyCameraSpecsProxy) ? ((IImagePropertyCameraSpecsProxy)obj).swigCPtr.Handle : new IntPtr(0);
     return (obj is IImagePropertyCameraSpecsProxy) && swigCPtr.Handle.ToInt64() == cur_ptr.ToInt64();
  }

  public override int GetHashCode()
  {
     return (int)swigCPtr.Handle.ToInt64();
  }
  
    public static Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy getContractProperty(IImagePropertyCameraSpecsProxy iObj)
    {
        IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyCameraSpecsProxy_getContractProperty(IImagePropertyCameraSpecsProxy.getCPtr(iObj));
        if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
        return (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy(cPtr, false);
    }
}
}
