/*
 * Wraps a native panorama estimate object and exposes its two counters, each read through
 * VisionNativeMethods with any pending native exception rethrown after the read. Dispose and
 * finalization free the native object only when the wrapper was constructed with cMemoryOwn true.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IPanoramaEstimateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IPanoramaEstimateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPanoramaEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaEstimateProxy() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls do nothing more, because the handle is zeroed after the first call; the
  /// ownership flag is cleared before the delete, so the native object is deleted at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IPanoramaEstimateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {    bool equal = false;    if (obj is IPanoramaEstimateProxy) {      IPanoramaEstimateProxy p = (IPanoramaEstimateProxy)obj;      equal = (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());    }    return equal;  }

  /// <summary>
  /// Truncates the pointer to 32 bits; equal handles still give equal hashes, which keeps it
  /// consistent with Equals.
  /// </summary>
  public override int GetHashCode() {    return (int)swigCPtr.Handle.ToInt64();  }

  public virtual int getImagesCompleted() {
    int ret = VisionNativeMethods.CSharp_IPanoramaEstimateProxy_getImagesCompleted(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int etImagesRemaining() {
    int ret = VisionNativeMethods.CSharp_IPanoramaEstimateProxy_etImagesRemaining(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }
}

}
