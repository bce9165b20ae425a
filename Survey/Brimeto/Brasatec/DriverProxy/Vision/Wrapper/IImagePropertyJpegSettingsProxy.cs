/*
 * Wraps the native JPEG settings property and reads its quality value. Construction, disposal and
 * identity follow the same pattern as the other property wrappers, keyed on the native pointer
 * this class stores.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
  public class IImagePropertyJpegSettingsProxy : IImagePropertyProxy
  {
    private HandleRef swigCPtr;

    public IImagePropertyJpegSettingsProxy(IntPtr cPtr, bool cMemoryOwn)
      : base(VisionNativeMethods.CSharp_IImagePropertyJpegSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn)
      => this.swigCPtr = new HandleRef(this, cPtr);

    public static HandleRef getCPtr(IImagePropertyJpegSettingsProxy obj)
    {
      return obj != null ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    ~IImagePropertyJpegSettingsProxy() => this.Dispose();

    public override void Dispose()
    {
      // Locking on the instance keeps two concurrent Dispose calls from both passing the handle
      // and ownership checks.
      lock (this)
      {
        if (this.swigCPtr.Handle != IntPtr.Zero)
        {
          if (this.swigCMemOwn)
          {
            this.swigCMemOwn = false;
            VisionNativeMethods.CSharp_delete_IImagePropertyJpegSettingsProxy(this.swigCPtr);
          }
          this.swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
      IImagePropertyJpegSettingsProxy jpegSettingsProxy = obj as IImagePropertyJpegSettingsProxy;
      return jpegSettingsProxy != null && this.swigCPtr.Handle.ToInt64() == jpegSettingsProxy.swigCPtr.Handle.ToInt64();
    }

    public override int GetHashCode() => (int) this.swigCPtr.Handle.ToInt64();

    /// <summary>
    /// Virtual so a subclass can override the read. The native value is returned only when no
    /// exception is pending after the call.
    /// </summary>
    public virtual double getQuality()
    {
      double num = VisionNativeMethods.CSharp_IImagePropertyJpegSettingsProxy_getQuality(this.swigCPtr);
      // An error recorded during the native call is taken and thrown here, so the value that was
      // read is discarded rather than returned.
      if (VisionNativeMethods.PendingExceptionStore.Pending)
        throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
      return num;
    }
  }
}
