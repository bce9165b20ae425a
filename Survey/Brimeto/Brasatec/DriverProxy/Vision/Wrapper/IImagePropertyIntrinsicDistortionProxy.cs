/*
 * Wraps a native image-property object that carries intrinsic distortion data. The constructor
 * keeps the native pointer for this type and passes a pointer converted to the base type to the
 * base wrapper. Dispose deletes the native object only when this wrapper owns it.
 * getContractProperty turns the returned native pointer into a non-owning contract wrapper and
 * rethrows any exception the native call left pending.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
  public class IImagePropertyIntrinsicDistortionProxy : IImagePropertyProxy
  {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives cPtr converted to the base type, which may differ in value from cPtr; this
    /// class keeps cPtr itself for its own native calls.
    /// </summary>
    public IImagePropertyIntrinsicDistortionProxy(IntPtr cPtr, bool cMemoryOwn)
      : base(VisionNativeMethods.CSharp_IImagePropertyIntrinsicDistortionProxy_SWIGUpcast(cPtr), cMemoryOwn)
      => this.swigCPtr = new HandleRef(this, cPtr);

    public static HandleRef getCPtr(
      IImagePropertyIntrinsicDistortionProxy obj)
    {
      return obj != null ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    ~IImagePropertyIntrinsicDistortionProxy() => this.Dispose();

    public override void Dispose()
    {
      lock (this)
      {
        if (this.swigCPtr.Handle != IntPtr.Zero)
        {
          if (this.swigCMemOwn)
          {
            // The ownership flag is cleared before the delete, so a repeated Dispose cannot delete
            // the same native object a second time.
            this.swigCMemOwn = false;
            VisionNativeMethods.CSharp_delete_IImagePropertyIntrinsicDistortionProxy(this.swigCPtr);
          }
          this.swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
      IImagePropertyIntrinsicDistortionProxy distortionProxy = obj as IImagePropertyIntrinsicDistortionProxy;
      return distortionProxy != null && this.swigCPtr.Handle.ToInt64() == distortionProxy.swigCPtr.Handle.ToInt64();
    }

    public override int GetHashCode() => (int) this.swigCPtr.Handle.ToInt64();

    public static Brimeto.ContractsProxy.Wrapper.IIntrinsicDistortionImagePropertyProxy
      getContractProperty(IImagePropertyIntrinsicDistortionProxy iObj)
    {
      IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyIntrinsicDistortionProxy_getContractProperty(IImagePropertyIntrinsicDistortionProxy.getCPtr(iObj));
      // A zero pointer yields null; otherwise the wrapper is built with ownership false, so
      // disposing it leaves the native object alive.
      Brimeto.ContractsProxy.Wrapper.IIntrinsicDistortionImagePropertyProxy distortionContractProxy = cPtr == IntPtr.Zero ? null : new Brimeto.ContractsProxy.Wrapper.IIntrinsicDistortionImagePropertyProxy(cPtr, false);
      if (VisionNativeMethods.PendingExceptionStore.Pending)
        throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
      return distortionContractProxy;
    }
  }
}
