/*
 * Reads the image size and principal geometry of a native camera object: width and height come
 * back as whole pixels, principal distance and principal point as fractional pixels. Each getter
 * is a fresh native call on the handle.
 */
namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The camera's image geometry: its size and principal point in pixels.
/// </summary>
public class IIntrinsicImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IIntrinsicImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~IIntrinsicImagePropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the proxy serializes concurrent Dispose calls, so the ownership check and the
    // delete happen once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoContractsPINVOKE.delete_IIntrinsicImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so the finalizer is not run after an
      // explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public int getWidthInPixel() {
    return BrimetoContractsPINVOKE.IIntrinsicImagePropertyProxy_getWidthInPixel(swigCPtr);
  }

  public int getHeightInPixel() {
    return BrimetoContractsPINVOKE.IIntrinsicImagePropertyProxy_getHeightInPixel(swigCPtr);
  }

  public double getPrincipalDistanceInPixel() {
    return BrimetoContractsPINVOKE.IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel(swigCPtr);
  }

  public double getPrincipalPointColumnInPixel() {
    return BrimetoContractsPINVOKE.IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel(swigCPtr);
  }

  public double getPrincipalPointRowInPixel() {
    return BrimetoContractsPINVOKE.IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel(swigCPtr);
  }

}

}
