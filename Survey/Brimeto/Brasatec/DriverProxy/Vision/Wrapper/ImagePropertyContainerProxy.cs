/*
 * Wraps a native container that stores image properties by type. The parameterless constructor
 * creates and owns a new native container, while the other constructor wraps an existing pointer
 * with the ownership it is given. Lookups return non-owning base property wrappers, which callers
 * pass to the static accessors on the property wrapper to reach a specific kind. Every call
 * rethrows any native error recorded during it.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ImagePropertyContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native container; the parameterless constructor sets it true.
  /// </summary>
  protected bool swigCMemOwn;

  public ImagePropertyContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImagePropertyContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImagePropertyContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ImagePropertyContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(System.Object obj) {
    var castObj = obj as ImagePropertyContainerProxy;
    return (castObj != null) && (swigCPtr.Handle == castObj.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native container is created and owned before the pending check runs, so if this throws,
  /// the partly built wrapper's finalizer still deletes it.
  /// </summary>
  public ImagePropertyContainerProxy() : this(VisionNativeMethods.CSharp_new_ImagePropertyContainerProxy(), true) {
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  public ImagePropertyTypeVector listSupportedPropertyTypes() {
    // The returned vector is built with ownership true, so its Dispose or finalizer frees the
    // native vector.
    ImagePropertyTypeVector ret = new ImagePropertyTypeVector(VisionNativeMethods.CSharp_ImagePropertyContainerProxy_listSupportedPropertyTypes(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public bool hasProperty(ImagePropertyTypeProxy type) {
    // The enum is passed to native as its int value.
    bool ret = VisionNativeMethods.CSharp_ImagePropertyContainerProxy_hasProperty(swigCPtr, (int)type);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null when native gives a zero pointer. Otherwise it returns a base wrapper built with
  /// ownership false, so disposing it frees nothing.
  /// </summary>
  public IImagePropertyProxy getProperty(ImagePropertyTypeProxy type) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_ImagePropertyContainerProxy_getProperty(swigCPtr, (int)type);
    IImagePropertyProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IImagePropertyProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public void addProperty(IImagePropertyProxy imageProperty) {
    // Only the handle is passed, and the argument's ownership flag is left as it was. A null
    // argument passes a zero handle.
    VisionNativeMethods.CSharp_ImagePropertyContainerProxy_addProperty(swigCPtr, IImagePropertyProxy.getCPtr(imageProperty));
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}

}
