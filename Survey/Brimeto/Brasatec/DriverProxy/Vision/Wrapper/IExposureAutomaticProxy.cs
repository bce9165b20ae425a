/*
 * Wraps the automatic-exposure variant of a native exposure object. It adds no operations of its
 * own and only manages the derived pointer's lifetime on top of IExposureProxy.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IExposureAutomaticProxy : IExposureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The constructor is internal, so only code in this assembly can wrap a native pointer. The base
  /// receives the upcast address.
  /// </summary>
  internal IExposureAutomaticProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IExposureAutomaticProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// This helper returns the derived pointer, while the base's getExposureCPtr returns the upcast
  /// one.
  /// </summary>
  internal static HandleRef getAutomaticCPtr(IExposureAutomaticProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExposureAutomaticProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IExposureAutomaticProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IExposureAutomaticProxy)
      equal = (((IExposureAutomaticProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }


}

}
