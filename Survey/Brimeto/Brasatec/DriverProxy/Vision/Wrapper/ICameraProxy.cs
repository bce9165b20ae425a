/*
 * Wraps a native camera object. A caller tests whether a property or feature type is present and
 * then fetches a wrapper for it; each call rethrows any error left in PendingExceptionStore. This
 * class has no base wrapper, so it declares swigCMemOwn itself and its Dispose ends the chain.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICameraProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True means Dispose deletes the native camera; it is protected so subclasses can clear it when
  /// they release the object.
  /// </summary>
  protected bool swigCMemOwn;

  public ICameraProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }
  public override bool Equals(Object obj){   
	ICameraProxy ite = obj as ICameraProxy;      
	if (ite == null) return false;
	return swigCPtr.Handle== ite.swigCPtr.Handle; 
  }

  public override int GetHashCode() {
	  return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual CameraInformationProxy getCameraInfo() {
    CameraInformationProxy ret = (CameraInformationProxy)VisionNativeMethods.CSharp_ICameraProxy_getCameraInfo(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual bool hasProperty(CameraPropertyTypeProxy type) {
    // The enum crosses to native code as its int value.
    bool ret = VisionNativeMethods.CSharp_ICameraProxy_hasProperty(swigCPtr, (int)type);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual ICameraSpecPropertyProxy getProperty(CameraPropertyTypeProxy type) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICameraProxy_getProperty(swigCPtr, (int)type);
    // The wrapper does not own the property, so disposing it leaves the native object alone; a
    // zero address yields null.
    ICameraSpecPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraSpecPropertyProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual bool hasFeature(CameraFeatureTypeProxy type) {
    bool ret = VisionNativeMethods.CSharp_ICameraProxy_hasFeature(swigCPtr, (int)type);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual ICameraFeatureProxy getFeature(CameraFeatureTypeProxy type) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICameraProxy_getFeature(swigCPtr, (int)type);
    // The result is created as a plain ICameraFeatureProxy, so a type test against
    // ICameraFeatureVideoProxy fails on it.
    ICameraFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeatureProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }
}
}
