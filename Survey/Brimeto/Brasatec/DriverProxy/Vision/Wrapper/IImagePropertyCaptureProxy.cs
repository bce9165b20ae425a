/*
 * Wraps a native capture image property whose destructor cannot be called from managed code, so
 * this proxy can hold and compare the pointer but cannot delete an owned object.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyCaptureProxy : ICaptureProxy {
  private HandleRef swigCPtr;

  public IImagePropertyCaptureProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyCaptureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IImagePropertyCaptureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        // The ownership flag is cleared before the throw, so a repeated Dispose skips this branch.
        // This call itself leaves swigCPtr set and never reaches base.Dispose.
        throw new MethodAccessException("C++ destructor does not have public access");
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj)
  {
     IntPtr cur_ptr = (obj is IImagePropertyCaptureProxy) ? ((IImagePropertyCaptureProxy)obj).swigCPtr.Handle : new IntPtr(0);
     return (obj is IImagePropertyCaptureProxy) && swigCPtr.Handle.ToInt64() == cur_ptr.ToInt64();
  }

  public override int GetHashCode()
  {
     return (int)swigCPtr.Handle.ToInt64();
  }
}

}
