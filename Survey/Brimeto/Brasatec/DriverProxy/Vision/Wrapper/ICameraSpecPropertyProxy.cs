/*
 * Wraps a native camera property and reports its CameraPropertyTypeProxy. ICameraProxy.getProperty
 * hands instances out without ownership, so Dispose on such an instance only zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICameraSpecPropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICameraSpecPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraSpecPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraSpecPropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraSpecPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }
  public override bool Equals(Object obj){   
	ICameraSpecPropertyProxy ite = obj as ICameraSpecPropertyProxy;      
	if (ite == null) return false;
	return swigCPtr.Handle== ite.swigCPtr.Handle; 
  }

  public override int GetHashCode() {
	  return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual CameraPropertyTypeProxy getCameraPropertyType() {
    // The native int is cast to the enum unchecked, and any stored error is thrown only after the
    // value has been read.
    CameraPropertyTypeProxy ret = (CameraPropertyTypeProxy)VisionNativeMethods.CSharp_ICameraSpecPropertyProxy_getCameraPropertyType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }
}
}
