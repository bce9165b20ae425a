/*
 * Wraps the native intrinsic-image property and exposes its cropping contract. Each instance pairs
 * a native pointer with an ownership flag. Dispose deletes the native object only if it is owned,
 * clears the handle, then lets the base wrapper release its own state.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
  public class IImagePropertyIntrinsicImageProxy : IImagePropertyProxy
  {
    private HandleRef swigCPtr;

    public IImagePropertyIntrinsicImageProxy(IntPtr cPtr, bool cMemoryOwn)
      : base(VisionNativeMethods.CSharp_IImagePropertyIntrinsicImageProxy_SWIGUpcast(cPtr), cMemoryOwn)
      => this.swigCPtr = new HandleRef(this, cPtr);

    public static HandleRef getCPtr(IImagePropertyIntrinsicImageProxy obj)
    {
      // A null wrapper maps to a zero handle, so the static calls pass a null native pointer
      // instead of throwing here.
      return obj != null ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    ~IImagePropertyIntrinsicImageProxy() => this.Dispose();

    public override void Dispose()
    {
      lock (this)
      {
        if (this.swigCPtr.Handle != IntPtr.Zero)
        {
          if (this.swigCMemOwn)
          {
            this.swigCMemOwn = false;
            VisionNativeMethods.CSharp_delete_IImagePropertyIntrinsicImageProxy(this.swigCPtr);
          }
          this.swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
      IImagePropertyIntrinsicImageProxy intrinsicImageProxy = obj as IImagePropertyIntrinsicImageProxy;
      // Equality is by native address: two wrappers around the same native object compare equal
      // even if they were created separately.
      return intrinsicImageProxy != null && this.swigCPtr.Handle.ToInt64() == intrinsicImageProxy.swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    /// The 64-bit address is truncated, e.g. 0x100000010 becomes 0x10, so distinct objects may
    /// share a hash, but equal ones always match.
    /// </summary>
    public override int GetHashCode() => (int) this.swigCPtr.Handle.ToInt64();

    public static Brimeto.ContractsProxy.Wrapper.IIntrinsicCroppingPropertyProxy
      getContractProperty(IImagePropertyIntrinsicImageProxy iObj)
    {
      IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyIntrinsicImageProxy_getContractProperty(IImagePropertyIntrinsicImageProxy.getCPtr(iObj));
      Brimeto.ContractsProxy.Wrapper.IIntrinsicCroppingPropertyProxy croppingPropertyProxy = cPtr == IntPtr.Zero ? null : new Brimeto.ContractsProxy.Wrapper.IIntrinsicCroppingPropertyProxy(cPtr, false);
      if (VisionNativeMethods.PendingExceptionStore.Pending)
        throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
      return croppingPropertyProxy;
    }
  }
}
