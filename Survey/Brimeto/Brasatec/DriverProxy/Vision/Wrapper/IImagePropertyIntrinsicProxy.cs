/*
 * Wraps the native intrinsic image property and hands out its contract view. Calls pass the stored
 * HandleRef, which keeps this wrapper reachable until the native call returns. The finalizer and
 * Dispose share one cleanup path.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
  public class IImagePropertyIntrinsicProxy : IImagePropertyProxy
  {
    private HandleRef swigCPtr;

    public IImagePropertyIntrinsicProxy(IntPtr cPtr, bool cMemoryOwn)
      : base(VisionNativeMethods.CSharp_IImagePropertyIntrinsicProxy_SWIGUpcast(cPtr), cMemoryOwn)
      => this.swigCPtr = new HandleRef(this, cPtr);

    public static HandleRef getCPtr(IImagePropertyIntrinsicProxy obj)
    {
      return obj != null ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    /// <summary>
    /// Runs only if Dispose was never called, since Dispose suppresses finalization.
    /// </summary>
    ~IImagePropertyIntrinsicProxy() => this.Dispose();

    public override void Dispose()
    {
      lock (this)
      {
        if (this.swigCPtr.Handle != IntPtr.Zero)
        {
          if (this.swigCMemOwn)
          {
            this.swigCMemOwn = false;
            VisionNativeMethods.CSharp_delete_IImagePropertyIntrinsicProxy(this.swigCPtr);
          }
          // Zeroing the handle makes later Dispose calls skip the delete and makes Equals and
          // GetHashCode see address zero.
          this.swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
      IImagePropertyIntrinsicProxy intrinsicProxy = obj as IImagePropertyIntrinsicProxy;
      return intrinsicProxy != null && this.swigCPtr.Handle.ToInt64() == intrinsicProxy.swigCPtr.Handle.ToInt64();
    }

    public override int GetHashCode() => (int) this.swigCPtr.Handle.ToInt64();

    public static Brimeto.ContractsProxy.Wrapper.IIntrinsicImagePropertyProxy
      getContractProperty(IImagePropertyIntrinsicProxy iObj)
    {
      IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyIntrinsicProxy_getContractProperty(IImagePropertyIntrinsicProxy.getCPtr(iObj));
      Brimeto.ContractsProxy.Wrapper.IIntrinsicImagePropertyProxy imagePropertyProxy = cPtr == IntPtr.Zero ? null : new Brimeto.ContractsProxy.Wrapper.IIntrinsicImagePropertyProxy(cPtr, false);
      // The pending check comes after the wrapper is built, so a native failure throws and that
      // wrapper is dropped without being returned.
      if (VisionNativeMethods.PendingExceptionStore.Pending)
        throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
      return imagePropertyProxy;
    }
  }
}
