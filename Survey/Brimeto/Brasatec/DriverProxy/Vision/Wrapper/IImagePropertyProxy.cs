/*
 * Wraps a native image-property object behind a managed handle and offers static accessors that
 * turn a generic property into one of its specific kinds. Each instance holds the native pointer
 * and an ownership flag. Dispose, whether called directly or from the finalizer, deletes the
 * native object only when that flag is set, then zeroes the pointer. Every native call is followed
 * by a check of the pending-exception store, so an error recorded on the native side is thrown as
 * a managed exception from the same call.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IImagePropertyProxy : IDisposable {
  /// <summary>
  /// Native pointer, zeroed by Dispose. The HandleRef ties it to this wrapper, so the wrapper stays
  /// reachable for the length of each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is protected so that a subclass can
  /// clear it before calling the base Dispose, which keeps the object from being deleted twice.
  /// </summary>
  protected bool swigCMemOwn;

  public IImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so the static accessors given null pass a null pointer to the
  /// native side instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(IImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls are harmless: the first zeroes the handle, so later calls, including the
  /// finalizer's, skip the delete. The lock serialises concurrent callers so only one of them
  /// deletes.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is identity of the native object: two wrappers over the same pointer are equal even
  /// when only one of them owns it.
  /// </summary>
  public override bool Equals(System.Object obj) {
    var castObj = obj as IImagePropertyProxy;
    return (castObj != null) && (swigCPtr.Handle == castObj.swigCPtr.Handle);
  }

  /// <summary>
  /// The hash is the pointer value cut to 32 bits, so wrappers that are equal also hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Native returns the kind as an int, which is cast to the enum without a range check.
  /// </summary>
  public virtual ImagePropertyTypeProxy getImagePropertyType() {
    int ret = VisionNativeMethods.CSharp_IImagePropertyProxy_getImagePropertyType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return (ImagePropertyTypeProxy)ret;
  }

  /// <summary>
  /// Converts a generic property to the camera-specs kind. A zero pointer from native gives null;
  /// otherwise the wrapper is built with ownership false, so disposing it frees nothing.
  /// </summary>
  public static IImagePropertyCameraSpecsProxy getImagePropertyCameraSpecs(IImagePropertyProxy iObj) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyProxy_getImagePropertyCameraSpecs(IImagePropertyProxy.getCPtr(iObj));
    IImagePropertyCameraSpecsProxy result = (cPtr == global::System.IntPtr.Zero) ? null : new IImagePropertyCameraSpecsProxy(cPtr, false);
    // The pending check runs after the wrapper is built, so on error that wrapper is dropped and
    // the exception is thrown instead.
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return result;
  }

  /// <summary>
  /// Follows the same pattern as the camera-specs accessor, for the camera-relative-to-telescope
  /// extrinsic kind, returning a non-owning wrapper or null.
  /// </summary>
  public static IImagePropertyExtrinsicCameraRelativeToTelescopeProxy getImagePropertyExtrinsicCameraRelativeToTelescope(IImagePropertyProxy iObj) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyProxy_getImagePropertyExtrinsicCameraRelativeToTelescope(IImagePropertyProxy.getCPtr(iObj));
    IImagePropertyExtrinsicCameraRelativeToTelescopeProxy result = (cPtr == global::System.IntPtr.Zero) ? null : new IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return result;
  }

  public static IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy getImagePropertyExtrinsicTelescopeRelativeToInstrument(IImagePropertyProxy iObj) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyProxy_getImagePropertyExtrinsicTelescopeRelativeToInstrument(IImagePropertyProxy.getCPtr(iObj));
    IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy result = (cPtr == global::System.IntPtr.Zero) ? null : new IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return result;
  }

  public static IImagePropertyIntrinsicProxy getImagePropertyIntrinsic(IImagePropertyProxy iObj) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyProxy_getImagePropertyIntrinsic(IImagePropertyProxy.getCPtr(iObj));
    IImagePropertyIntrinsicProxy result = (cPtr == global::System.IntPtr.Zero) ? null : new IImagePropertyIntrinsicProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return result;
  }

  public static IImagePropertyIntrinsicDistortionProxy getImagePropertyIntrinsicDistortion(IImagePropertyProxy iObj) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyProxy_getImagePropertyIntrinsicDistortion(IImagePropertyProxy.getCPtr(iObj));
    IImagePropertyIntrinsicDistortionProxy result = (cPtr == global::System.IntPtr.Zero) ? null : new IImagePropertyIntrinsicDistortionProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return result;
  }

  public static IImagePropertyIntrinsicImageProxy getImagePropertyIntrinsicImage(IImagePropertyProxy iObj) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyProxy_getImagePropertyIntrinsicImage(IImagePropertyProxy.getCPtr(iObj));
    IImagePropertyIntrinsicImageProxy result = (cPtr == global::System.IntPtr.Zero) ? null : new IImagePropertyIntrinsicImageProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return result;
  }

  /// <summary>
  /// Follows the same pattern for white balance; the result's getWhiteBalanceType reads the
  /// specific value.
  /// </summary>
  public static IImagePropertyWhiteBalanceProxy getImagePropertyWhiteBalance(IImagePropertyProxy iObj) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyProxy_getImagePropertyWhiteBalance(IImagePropertyProxy.getCPtr(iObj));
    IImagePropertyWhiteBalanceProxy result = (cPtr == global::System.IntPtr.Zero) ? null : new IImagePropertyWhiteBalanceProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return result;
  }

}

}
