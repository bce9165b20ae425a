/*
 * Root wrapper for native exposure objects. It owns the handle and ownership flag, frees the
 * native object on Dispose or finalization, and reports which exposure type the object is.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IExposureProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IExposureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the base-level pointer. For a manual or automatic subclass, this is the upcast address
  /// passed to this constructor.
  /// </summary>
  internal static HandleRef getExposureCPtr(IExposureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExposureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IExposureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IExposureProxy)
      equal = (((IExposureProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  /// <summary>
  /// The native int is cast to ExposureTypeProxy without a range check, so a value outside the
  /// declared members still becomes an enum value.
  /// </summary>
  public virtual ExposureTypeProxy getExposureType() {
    ExposureTypeProxy ret = (ExposureTypeProxy)VisionNativeMethods.CSharp_IExposureProxy_getExposureType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
