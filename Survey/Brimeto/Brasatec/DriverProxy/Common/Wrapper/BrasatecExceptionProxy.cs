/*
 * Wraps a native driver error behind a HandleRef and frees the native object on Dispose or
 * finalization, but only when this wrapper was created as its owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An error of the native driver; the total-station proxies derive their errors from it.
/// </summary>
public class BrasatecExceptionProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BrasatecExceptionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BrasatecExceptionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BrasatecExceptionProxy() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle and only suppresses finalization again. Ownership is cleared
  /// before the delete, so the native object is freed at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_BrasatecExceptionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
