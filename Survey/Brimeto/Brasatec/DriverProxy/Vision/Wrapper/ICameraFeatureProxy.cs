/*
 * Base wrapper for a native camera feature object, holding its pointer and the ownership flag that
 * the derived feature wrappers share. It answers general queries such as feature type, supported
 * capture parameter types and single capture parameters. Its static GetCameraFeature methods turn
 * a base proxy into a typed feature wrapper by asking the native side for a matching pointer.
 * Derived wrappers pass an upcast pointer to this constructor and keep their own, and their
 * Dispose runs before this one, which is why swigCMemOwn is protected. After every native call,
 * any pending exception is thrown before a result is returned.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;

using App.Imaging;

public class ICameraFeatureProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this proxy must delete the native object. Derived Dispose methods clear it after
  /// deleting, so this class's Dispose does not delete a second time.
  /// </summary>
  protected bool swigCMemOwn;

  public ICameraFeatureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose. The zero-handle check makes it do nothing further after an
  /// explicit Dispose, and SuppressFinalize normally stops it from running then.
  /// </summary>
  ~ICameraFeatureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only for an owning proxy whose handle is still set, and only after the flag is
          // cleared, so no later Dispose calls delete for this object again.
          VisionNativeMethods.CSharp_delete_ICameraFeatureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when the handle was already zero, so any proxy that reaches Dispose is removed
      // from finalization.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object	obj) {
    if (this == obj)
      return true;
    ICameraFeatureProxy other = obj as ICameraFeatureProxy;
    if (other == null)
      return false;
    // Compares this class's own pointer, which for a derived proxy is the upcast one. A base proxy
    // can therefore equal a derived proxy that wraps the same object.
    return (swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CameraFeatureTypeProxy getFeatureType() {
    int ret = VisionNativeMethods.CSharp_ICameraFeatureProxy_getFeatureType(swigCPtr);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    // The native int is cast to CameraFeatureTypeProxy as it is.
    return (CameraFeatureTypeProxy)ret;
  }

  public virtual CaptureParameterTypeVector listSupportedCaptureParameterTypes() {
    // Unlike the other returned wrappers, this vector is created as owning, so disposing it frees
    // the native vector.
    CaptureParameterTypeVector ret = new CaptureParameterTypeVector(VisionNativeMethods.CSharp_ICameraFeatureProxy_listSupportedCaptureParameterTypes(swigCPtr), true);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(CaptureParameterTypeProxy captureParameterType) {
    // The enum is passed to the native call as its int value.
    bool ret = VisionNativeMethods.CSharp_ICameraFeatureProxy_isSupported(swigCPtr, (int)captureParameterType);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual ICaptureParameterProxy getCaptureParameter(CaptureParameterTypeProxy type) {
    IntPtr tmp  = VisionNativeMethods.CSharp_ICameraFeatureProxy_getCaptureParameter(swigCPtr, (int)type);
    // The returned parameter wrapper is non-owning, so it never deletes the native parameter, and
    // a zero pointer gives null.
    ICaptureParameterProxy ret = (tmp == IntPtr.Zero) ? null : new ICaptureParameterProxy(tmp, false);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static ICameraFeatureImageProxy GetCameraFeatureImage(ICameraFeatureProxy iObj) {
    // A null iObj becomes a zero handle through getCPtr before the native call. The returned
    // pointer is wrapped without ownership, and a zero pointer gives null, so callers must check
    // the result for null.
    IntPtr tmp  = VisionNativeMethods.CSharp_ICameraFeatureProxy_GetCameraFeatureImage(ICameraFeatureProxy.getCPtr(iObj));
    ICameraFeatureImageProxy ret = (tmp == IntPtr.Zero) ? null : new ICameraFeatureImageProxy(tmp, false);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static ICameraFeatureVideoProxy GetCameraFeatureVideo(ICameraFeatureProxy iObj) {
    // Same null handling and non-owning wrapper as GetCameraFeatureImage, here producing a video
    // feature proxy.
    IntPtr tmp  = VisionNativeMethods.CSharp_ICameraFeatureProxy_GetCameraFeatureVideo(ICameraFeatureProxy.getCPtr(iObj));
    ICameraFeatureVideoProxy ret = (tmp == IntPtr.Zero) ? null : new ICameraFeatureVideoProxy(tmp, false);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static ICameraFeatureFocusProxy GetCameraFeatureFocus(ICameraFeatureProxy iObj) {
    IntPtr tmp  = VisionNativeMethods.CSharp_ICameraFeatureProxy_GetCameraFeatureFocus(ICameraFeatureProxy.getCPtr(iObj));
    // The focus wrapper's constructor upcasts tmp again for its base part, so both of its pointers
    // refer to the returned object.
    ICameraFeatureFocusProxy ret = (tmp == IntPtr.Zero) ? null : new ICameraFeatureFocusProxy(tmp, false);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static ICameraFeaturePanoramaProxy GetCameraFeaturePanorama(ICameraFeatureProxy iObj) {
    IntPtr tmp  = VisionNativeMethods.CSharp_ICameraFeatureProxy_GetCameraFeaturePanorama(ICameraFeatureProxy.getCPtr(iObj));
    // A null result here comes from the native call returning zero, and no exception is raised for
    // it unless one is pending.
    ICameraFeaturePanoramaProxy ret = (tmp == IntPtr.Zero) ? null : new ICameraFeaturePanoramaProxy(tmp, false);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
