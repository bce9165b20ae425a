/*
 * Exposes the native authentication interface: setting and reading a PIN and reading a PUK, each
 * passed straight to the native library as a string. An instance comes from getAuthentication,
 * which down-casts a generic interface, or from the constructor given a pointer and an ownership
 * flag. This class keeps its own handle to the full object, while the base keeps the upcast
 * handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native driver's authentication: the instrument's PIN and PUK.
/// </summary>
public class IBrasatecAuthenticationProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  internal IBrasatecAuthenticationProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecCommonPINVOKE.IBrasatecAuthenticationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBrasatecAuthenticationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecAuthenticationProxy() {
    Dispose();
  }

  /// <summary>
  /// The derived delete runs first and clears the shared swigCMemOwn flag. base.Dispose then only
  /// zeroes its own handle instead of deleting the same object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_IBrasatecAuthenticationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void setAuthenticationPin(string pin) {
    BrimetoBrasatecCommonPINVOKE.IBrasatecAuthenticationProxy_setAuthenticationPin(swigCPtr, pin);
  }

  public virtual string getAuthenticationPin() {
    return BrimetoBrasatecCommonPINVOKE.IBrasatecAuthenticationProxy_getAuthenticationPin(swigCPtr);
  }

  public virtual string getAuthenticationPuk() {
    return BrimetoBrasatecCommonPINVOKE.IBrasatecAuthenticationProxy_getAuthenticationPuk(swigCPtr);
  }

  /// <summary>
  /// A null iObj passes a zero handle. A zero pointer back from the native side gives null. The
  /// result does not own the object, so disposing it frees nothing.
  /// </summary>
  public static IBrasatecAuthenticationProxy getAuthentication(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.IBrasatecAuthenticationProxy_getAuthentication(IBrasatecInterfaceProxy.getCPtr(iObj));
    return (cPtr == IntPtr.Zero) ? null : new IBrasatecAuthenticationProxy(cPtr, false);
  }

}

}
