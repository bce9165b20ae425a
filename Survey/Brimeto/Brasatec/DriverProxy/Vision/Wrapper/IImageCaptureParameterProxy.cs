/*
 * Wraps a native image capture parameter that is also a capture parameter, keeping its own native
 * pointer alongside the upcast pointer held by the base wrapper.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IImageCaptureParameterProxy : ICaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the base type by the native upcast, while this
  /// class keeps the original pointer for its own calls.
  /// </summary>
  internal IImageCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImageCaptureParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IImageCaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived type, then clears the shared ownership flag so that base.Dispose
  /// only resets its own pointer without deleting again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImageCaptureParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      return (obj is IImageCaptureParameterProxy) && ((IImageCaptureParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}
}
