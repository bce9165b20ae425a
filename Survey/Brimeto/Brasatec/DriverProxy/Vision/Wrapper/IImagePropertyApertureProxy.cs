/*
 * Wraps a native aperture property, extending the generic property proxy with a read of the focal
 * number. The native call is followed by a pending-exception check.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IImagePropertyApertureProxy : IImagePropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base, and this class keeps cPtr for its own calls and its
  /// delete.
  /// </summary>
  public IImagePropertyApertureProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyApertureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyApertureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyApertureProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the aperture destructor, clears the inherited ownership flag and zeroes its
  /// own handle before calling base.Dispose. Repeat calls find a zero handle and skip the delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyApertureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  
  
  	/// <summary>
  	/// Equal only when both proxies wrap the same native pointer; disposed instances share a zero
  	/// handle and compare equal.
  	/// </summary>
  	public override bool Equals(object obj) {
        bool equals = false;
        IImagePropertyApertureProxy o = obj as IImagePropertyApertureProxy;
  		if (o != null &&
            o.swigCPtr.Handle == this.swigCPtr.Handle) {
  			equals = true;
  		}
  		return equals;
  	}
  
  	public override int GetHashCode() {
  		return (int)swigCPtr.Handle.ToInt64();
  	}



  public virtual double getFocalNumber() {
    double ret = VisionNativeMethods.CSharp_IImagePropertyApertureProxy_getFocalNumber(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
