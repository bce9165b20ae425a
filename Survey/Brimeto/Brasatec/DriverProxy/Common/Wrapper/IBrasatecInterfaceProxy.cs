/*
 * Base wrapper for the native driver interfaces shown here. It holds the handle to the base part
 * of the native object and the ownership flag that its subclasses share.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An interface of the native driver; the total-station and vision proxies down-cast it to their own kinds.
/// </summary>
public class IBrasatecInterfaceProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IBrasatecInterfaceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBrasatecInterfaceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecInterfaceProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes only when the handle is non-zero and still owned. Subclasses clear swigCMemOwn before
  /// they call this, so in that case it only zeroes the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_IBrasatecInterfaceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
