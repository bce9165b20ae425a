/*
 * Exposes the cropping held by a native object as read-only integers. Each getter passes the
 * stored handle to its own native entry point and returns the answer unchanged. Whether Dispose
 * deletes the native object depends on the ownership flag set at construction, and the finalizer
 * calls Dispose too.
 */
namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The size of an image and the part of the sensor it was cut from, in pixels.
/// </summary>
public class IIntrinsicCroppingPropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this proxy must delete the native object; Dispose clears it before deleting,
  /// so a second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  internal IIntrinsicCroppingPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~IIntrinsicCroppingPropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoContractsPINVOKE.delete_IIntrinsicCroppingPropertyProxy(swigCPtr);
        }
        // The handle is zeroed even when the proxy did not own the object, so any later Dispose
        // call skips this whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int getImageWidth() {
    return BrimetoContractsPINVOKE.IIntrinsicCroppingPropertyProxy_getImageWidth(swigCPtr);
  }

  public int getImageHeight() {
    return BrimetoContractsPINVOKE.IIntrinsicCroppingPropertyProxy_getImageHeight(swigCPtr);
  }

  public int getSourceColumnInPixel() {
    return BrimetoContractsPINVOKE.IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel(swigCPtr);
  }

  public int getSourceRowInPixel() {
    return BrimetoContractsPINVOKE.IIntrinsicCroppingPropertyProxy_getSourceRowInPixel(swigCPtr);
  }

  public int getSourceWidthInPixel() {
    return BrimetoContractsPINVOKE.IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel(swigCPtr);
  }

  public int getSourceHeightInPixel() {
    return BrimetoContractsPINVOKE.IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel(swigCPtr);
  }

}

}
