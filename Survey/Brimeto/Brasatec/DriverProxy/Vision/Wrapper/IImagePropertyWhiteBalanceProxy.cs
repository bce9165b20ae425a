/*
 * Specialises the image-property wrapper for white balance. It keeps its own pointer to the
 * derived native object while the base keeps the upcast pointer, and both levels share one
 * ownership flag. Dispose tears down the derived side first, then calls the base.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyWhiteBalanceProxy : IImagePropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the base type, and this level stores the original,
  /// so each level holds the pointer its own native calls expect.
  /// </summary>
  public IImagePropertyWhiteBalanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyWhiteBalanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyWhiteBalanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyWhiteBalanceProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the shared flag first means base.Dispose finds it false and only zeroes its own
        // pointer, so the native object is deleted exactly once, through the derived delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyWhiteBalanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    var castObj = obj as IImagePropertyWhiteBalanceProxy;
    // Compares the derived pointer, so only another white-balance wrapper can be equal.
    return (castObj != null) && (swigCPtr.Handle == castObj.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual WhiteBalanceTypeProxy getWhiteBalanceType() {
    int ret = VisionNativeMethods.CSharp_IImagePropertyWhiteBalanceProxy_getWhiteBalanceType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return (WhiteBalanceTypeProxy)ret;
  }

}

}
