/*
 * Wraps a native display element in a disposable managed object that reaches it only through
 * NativeCallbacks. Each call that reaches native code checks PendingException afterwards and
 * rethrows it in managed code. swigCMemOwn decides whether Dispose deletes the native object, and
 * the finalizer falls back to Dispose. Equality and hashing go by native address, not by managed
 * identity.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
  public  class IDisplayElementProxy : System.IDisposable
  {
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    protected bool swigCMemOwn;

    internal IDisplayElementProxy(System.IntPtr cPtr, bool cMemoryOwn)
    {
     this.swigCMemOwn = cMemoryOwn;
     // Passing this as the HandleRef wrapper keeps the managed object alive while a native call
     // that uses swigCPtr is running.
     this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this,cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef GetHandleRef(IDisplayElementProxy obj)
    {
      // A null wrapper becomes a zero handle, so static calls such as getDisplayElementText can
      // still pass it to native code.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~IDisplayElementProxy()
    {
      this.Dispose();
    }

    public virtual void Dispose()
    {
      lock (this)
      {
        if (this.swigCPtr.Handle != System.IntPtr.Zero)
        {
          if (this.swigCMemOwn)
          {
            // Clearing the flag and zeroing the handle below make a repeated Dispose a no-op.
            this.swigCMemOwn = false;
            global::TotalStationBridge.NativeCallbacks.DeleteIDisplayElementProxy(this.swigCPtr);
          }
          this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        // Runs even when the handle was already zero, so a finalizer never fires after any
        // Dispose.
        System.GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj)
    {
      bool equal = false;
      if (obj is IDisplayElementProxy)
      {
        // Two separate wrappers around the same native address compare equal.
        equal = ((IDisplayElementProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
      }
      return equal;
    }

    public override int GetHashCode()
    {
      // On 64-bit the cast keeps only the low 32 bits, but equal addresses still give equal
      // hashes, matching Equals.
      return (int)this.swigCPtr.Handle.ToInt64();
    }

    public virtual RectangleProxy getBounds()
    {
      // The rectangle wrapper is created as owner, so disposing it deletes its native object.
      RectangleProxy ret = new RectangleProxy(global::TotalStationBridge.NativeCallbacks.IDisplayElementProxyGetBounds(this.swigCPtr), true);
      if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending)
      {
        throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
      }
      return ret;
    }

    public virtual DisplayElementTypeProxy getDisplayElementType()
    {
      // The native integer result is cast directly to the enum, with no range check.
      DisplayElementTypeProxy ret = (DisplayElementTypeProxy)global::TotalStationBridge.NativeCallbacks.IDisplayElementProxyGetDisplayElementType(this.swigCPtr);
      if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending)
      {
        throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
      }
      return ret;
    }

    public static IDisplayElementTextProxy getDisplayElementText(IDisplayElementProxy iObj)
    {
      System.IntPtr zero = global::TotalStationBridge.NativeCallbacks.IDisplayElementProxyGetDisplayElementText(IDisplayElementProxy.GetHandleRef(iObj));
      // A zero result gives null, and a non-zero result gets a non-owning wrapper, so disposing it
      // never deletes the native element.
      IDisplayElementTextProxy ret = (zero == System.IntPtr.Zero) ? (IDisplayElementTextProxy)null : new IDisplayElementTextProxy(zero, false);
      if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending)
      {
        throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
      }
      return ret;
    }
  }
}
