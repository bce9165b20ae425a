/*
 * Reads a native lens model and its distortion terms through a handle: the lens type, an angular
 * magnification, four symmetric terms and two asymmetric ones. Each getter makes its own native
 * call on every read, and nothing is cached. Disposal follows the ownership rule of the other
 * proxies: the native object is deleted once, and only if this proxy owns it.
 */
namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;
using LensType = Brimeto.Vce.Geometry.OpticLens.LensType;

/// <summary>
/// The camera lens's model and distortion coefficients.
/// </summary>
public class IIntrinsicDistortionImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IIntrinsicDistortionImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~IIntrinsicDistortionImagePropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoContractsPINVOKE.delete_IIntrinsicDistortionImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native integer is cast straight to LensType; C# does not check that the value names a
  /// defined member, so an unknown value comes through as a bare number.
  /// </summary>
  public LensType getLens() {
    return (LensType)BrimetoContractsPINVOKE.IIntrinsicDistortionImagePropertyProxy_getLens(swigCPtr);
  }

  public double getAngularMagnification() {
    return BrimetoContractsPINVOKE.IIntrinsicDistortionImagePropertyProxy_getAngularMagnification(swigCPtr);
  }

  public double getSymmetric2() {
    return BrimetoContractsPINVOKE.IIntrinsicDistortionImagePropertyProxy_getSymmetric2(swigCPtr);
  }

  public double getSymmetric4() {
    return BrimetoContractsPINVOKE.IIntrinsicDistortionImagePropertyProxy_getSymmetric4(swigCPtr);
  }

  public double getSymmetric6() {
    return BrimetoContractsPINVOKE.IIntrinsicDistortionImagePropertyProxy_getSymmetric6(swigCPtr);
  }

  public double getSymmetric8() {
    return BrimetoContractsPINVOKE.IIntrinsicDistortionImagePropertyProxy_getSymmetric8(swigCPtr);
  }

  public double getAsymmetricRow() {
    return BrimetoContractsPINVOKE.IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow(swigCPtr);
  }

  public double getAsymmetricCol() {
    return BrimetoContractsPINVOKE.IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol(swigCPtr);
  }

}

}
