/*
 * Managed wrapper for a native panoramic capture parameter, a specialization of
 * ICaptureParameterProxy with no members of its own beyond handle management.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IPanoramicCaptureParameterProxy : ICaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// Only internal code can wrap a pointer; the base receives the upcast pointer plus the ownership
  /// flag, while swigCPtr keeps the derived pointer used for deletion.
  /// </summary>
  internal IPanoramicCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IPanoramicCaptureParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IPanoramicCaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramicCaptureParameterProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IPanoramicCaptureParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality is by native address, so two wrappers of the same native object compare equal
  /// regardless of ownership.
  /// </summary>
  public override bool Equals(object obj) {    bool equal = false;    if (obj is IPanoramicCaptureParameterProxy) {      IPanoramicCaptureParameterProxy p = (IPanoramicCaptureParameterProxy)obj;      equal = (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());    }    return equal;  }

  public override int GetHashCode() {    return (int)swigCPtr.Handle.ToInt64();  }
}

}
