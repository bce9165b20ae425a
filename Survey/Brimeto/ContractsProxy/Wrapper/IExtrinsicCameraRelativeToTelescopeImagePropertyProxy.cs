/*
 * Wraps one native camera-to-telescope object for the six pose getters, each a direct native call
 * through the stored handle. Construction records whether this wrapper owns the native memory;
 * Dispose, run explicitly or from the finalizer, deletes the object only if owned, then zeroes the
 * handle so later Dispose calls do nothing.
 */
namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Where the camera sits in the telescope: its optical centre in metres and its rotation in radians.
/// </summary>
public class IExtrinsicCameraRelativeToTelescopeImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only the wrapper assembly builds these; HandleRef(this, cPtr) ties the pointer to
  /// this wrapper so it stays alive during each native call.
  /// </summary>
  internal IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~IExtrinsicCameraRelativeToTelescopeImagePropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoContractsPINVOKE.delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every Dispose, even with a zero handle, so the finalizer never calls Dispose again
      // after an explicit one.
      GC.SuppressFinalize(this);
    }
  }

  public double getCameraPositionX() {
    return BrimetoContractsPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX(swigCPtr);
  }

  public double getCameraPositionY() {
    return BrimetoContractsPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY(swigCPtr);
  }

  public double getCameraPositionZ() {
    return BrimetoContractsPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ(swigCPtr);
  }

  public double getCameraRotationX() {
    return BrimetoContractsPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX(swigCPtr);
  }

  public double getCameraRotationY() {
    return BrimetoContractsPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY(swigCPtr);
  }

  public double getCameraRotationZ() {
    return BrimetoContractsPINVOKE.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ(swigCPtr);
  }

}

}
