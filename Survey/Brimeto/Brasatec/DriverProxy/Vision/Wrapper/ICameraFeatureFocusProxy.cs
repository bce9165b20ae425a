/*
 * Wraps a native focus feature object so managed code can query and drive camera focus through
 * VisionNativeMethods calls. Each instance keeps its own native pointer, while the
 * ICameraFeatureProxy base holds the upcast pointer to the same object. The owning flag in the
 * base decides whether anything gets deleted. Every operation passes swigCPtr to a native entry
 * point and then checks PendingExceptionStore. Any exception the native call left pending is
 * thrown right after that call returns.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;

using App.Imaging;

public class ICameraFeatureFocusProxy : ICameraFeatureProxy {
  /// <summary>
  /// Pointer to the object as this type. It is kept apart from the base's pointer, which comes from
  /// the upcast call and may differ in value.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the ownership flag, while this class stores the
  /// original cPtr for its own calls.
  /// </summary>
  public ICameraFeatureFocusProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureFocusProxy obj) {
    // A null proxy maps to a zero handle, so it can be passed to native calls as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureFocusProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before deleting, so the later base.Dispose call skips its own delete
        // and the object is freed once, through this type's delete entry. Example: an owning proxy
        // deletes here, then base.Dispose sees the flag false and only zeroes its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraFeatureFocusProxy(swigCPtr);
        }
        // Zeroing the handle means repeated Dispose calls, including the one from the finalizer,
        // delete nothing more.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object	obj) {
    if (this == obj)
      return true;
    ICameraFeatureFocusProxy other = obj as ICameraFeatureFocusProxy;
    if (other == null)
      return false;
    // Two proxies are equal when they wrap the same native address, even if they are distinct
    // managed objects.
    return (swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // The 64-bit address is cast to int, so only its low bits feed the hash. Equal handles still
    // give equal hashes, which matches Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addFocusStateChangedListener(IFocusStateChangedListenerProxy listener) {
    // The listener is passed by its native handle, and a null listener becomes a zero handle
    // through getCPtr.
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_addFocusStateChangedListener(swigCPtr, IFocusStateChangedListenerProxy.getCPtr(listener));
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public virtual void removeFocusStateChangedListener(IFocusStateChangedListenerProxy listener) {
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_removeFocusStateChangedListener(swigCPtr, IFocusStateChangedListenerProxy.getCPtr(listener));
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public virtual FocusStateProxy getCurrentFocusState() {
    int ret = VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_getCurrentFocusState(swigCPtr);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return (FocusStateProxy)ret;
  }

  public virtual bool canFocusToPixel() {
    bool ret = VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_canFocusToPixel(swigCPtr);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void focusToPixel(double normalizedColumn, double normalizedRow, double normalizedRadius) {
    // The three values go to the native call unchanged, with no range check on the managed side.
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_focusToPixel(swigCPtr, normalizedColumn, normalizedRow, normalizedRadius);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public virtual void focusToDistance(double distance) {
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_focusToDistance(swigCPtr, distance);
    if( VisionNativeMethods.PendingExceptionStore.Pending )
      throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
