/*
 * Wraps a native frame object, exposing only its frame type and deleting the native object on
 * Dispose or finalization when the wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IFrameProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IFrameProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFrameProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameProxy() {
    Dispose();
  }

  /// <summary>
  /// Locked so that concurrent Dispose calls delete the native object at most once; the handle is
  /// zeroed afterwards, so later calls do nothing native.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IFrameProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      return (obj is IFrameProxy) && ((IFrameProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Throws any exception the native call left pending before casting its integer result to
  /// FrameTypeProxy.
  /// </summary>
  public virtual FrameTypeProxy getFrameType() {
    int ret = VisionNativeMethods.CSharp_IFrameProxy_getFrameType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return (FrameTypeProxy)ret;
  }

}
}
