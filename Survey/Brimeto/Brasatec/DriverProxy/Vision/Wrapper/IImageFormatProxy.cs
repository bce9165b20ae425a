/*
 * Base proxy for a native image format. It holds the pointer and the ownership flag that format
 * subclasses share, releases the native object on Dispose or finalization, and reports the format
 * type.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IImageFormatProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can clear it after deleting through their own destructor, which keeps
  /// this class's Dispose from deleting again.
  /// </summary>
  protected bool swigCMemOwn;

  public IImageFormatProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImageFormatProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageFormatProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImageFormatProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  
  
  	/// <summary>
  	/// Compares native pointers, so two wrappers of one format are equal; a subclass instance
  	/// passes the as-cast and is compared by this class's handle.
  	/// </summary>
  	public override bool Equals(object obj) {
        bool equals = false;
        IImageFormatProxy o = obj as IImageFormatProxy;
  		if (o != null &&
            o.swigCPtr.Handle == this.swigCPtr.Handle) {
  			equals = true;
  		}
  		return equals;
  	}
  
  	public override int GetHashCode() {
  		return (int)swigCPtr.Handle.ToInt64();
  	}



  public virtual ImageFormatTypeProxy getFormatType() {
    // The native int is cast to the enum without validation.
    ImageFormatTypeProxy ret = (ImageFormatTypeProxy)VisionNativeMethods.CSharp_IImageFormatProxy_getFormatType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
