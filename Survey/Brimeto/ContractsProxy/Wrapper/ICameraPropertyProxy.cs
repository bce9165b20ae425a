/*
 * Owns or borrows one native camera-property object through a HandleRef and forwards pixel-size
 * reads to it; Dispose, also run by the finalizer, frees the object only when the wrapper owns it
 * and then zeroes the handle.
 */
namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The specification of a camera, as the native driver gives it.
/// </summary>
public class ICameraPropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICameraPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~ICameraPropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Cleared before deleting so a repeat call cannot free the object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoContractsPINVOKE.delete_ICameraPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double getPixelSize() {
    return BrimetoContractsPINVOKE.ICameraPropertyProxy_getPixelSize(swigCPtr);
  }

}

}
