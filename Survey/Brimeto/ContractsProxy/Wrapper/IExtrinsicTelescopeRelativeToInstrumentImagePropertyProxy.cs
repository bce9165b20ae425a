/*
 * Holds a pointer to one native telescope-to-instrument object and reads its three position and
 * three rotation values, each by its own native call. Whether the wrapper frees that object is
 * fixed at construction by cMemoryOwn; a borrowed pointer is never deleted here, only forgotten on
 * Dispose.
 */
namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Where the telescope sits in the instrument: its rotation centre in metres and its rotation in radians.
/// </summary>
public class IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    // Ownership is stored before the handle; with cMemoryOwn false the native object is not this
    // wrapper's to free, and Dispose leaves it alone.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps two threads calling Dispose at once from both seeing a non-zero handle and
    // deleting the object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoContractsPINVOKE.delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double getPositionX() {
    return BrimetoContractsPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX(swigCPtr);
  }

  public double getPositionY() {
    return BrimetoContractsPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY(swigCPtr);
  }

  public double getPositionZ() {
    return BrimetoContractsPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ(swigCPtr);
  }

  public double getRotationX() {
    return BrimetoContractsPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX(swigCPtr);
  }

  public double getRotationY() {
    return BrimetoContractsPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY(swigCPtr);
  }

  public double getRotationZ() {
    return BrimetoContractsPINVOKE.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ(swigCPtr);
  }

}

}
