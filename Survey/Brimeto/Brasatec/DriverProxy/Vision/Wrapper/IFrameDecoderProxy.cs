/*
 * Wraps a native frame decoder, forwarding its type query, setup, frame decoding and close calls
 * to native methods and rethrowing any exception the native side left pending after each call. The
 * public constructor takes an existing native pointer and an ownership flag; when the wrapper owns
 * the object, Dispose or the finalizer deletes it once.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{

using System;
using System.Runtime.InteropServices;
using App.Imaging;

public class IFrameDecoderProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IFrameDecoderProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameDecoderProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameDecoderProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IFrameDecoderProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      return (obj is IFrameDecoderProxy) && ((IFrameDecoderProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native integer is cast to the enum without a range check, so an undefined value comes back
  /// as an unnamed enum value.
  /// </summary>
  public virtual FrameDecoderTypeProxy Type() {
    int ret = VisionNativeMethods.CSharp_IFrameDecoderProxy_Type(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return (FrameDecoderTypeProxy)ret;
  }

  public virtual void InitDecoder(int width, int height) {
    VisionNativeMethods.CSharp_IFrameDecoderProxy_InitDecoder(swigCPtr, width, height);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// Both arrays are passed with their own lengths, so a null array throws NullReferenceException
  /// before the native call; the native return value is passed back unchanged.
  /// </summary>
  public virtual int DecodeFrame(byte[] frame, byte[] image) {
    int ret = VisionNativeMethods.CSharp_IFrameDecoderProxy_DecodeFrame(swigCPtr, frame, frame.Length, image, image.Length);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void CloseDecoder() {
    VisionNativeMethods.CSharp_IFrameDecoderProxy_CloseDecoder(swigCPtr);
    if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
  }

}
}
