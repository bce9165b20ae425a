/*
 * Base wrapper for a native capture object. It holds the object's handle and ownership flag, and
 * it reports the capture type through the native layer.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class ICaptureProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This flag is protected so derived classes can read and clear it. It is true only while this
  /// wrapper is responsible for the native delete.
  /// </summary>
  protected bool swigCMemOwn;

  public ICaptureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICaptureProxy)
      equal = (((ICaptureProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  /// <summary>
  /// The native int is cast straight to CaptureTypeProxy. If a native exception is pending, it is
  /// thrown in place of the result.
  /// </summary>
  public virtual CaptureTypeProxy getCaptureType() {
    CaptureTypeProxy ret = (CaptureTypeProxy)VisionNativeMethods.CSharp_ICaptureProxy_getCaptureType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
