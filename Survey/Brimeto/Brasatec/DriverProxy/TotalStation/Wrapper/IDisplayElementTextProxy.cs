/*
 * Extends the display-element wrapper for text elements, exposing the start point and the text of
 * one native object. The wrapper keeps two handles to that object: its own text pointer and, in
 * the base class, the pointer returned by IDisplayElementTextProxyUpcast. Inherited calls such as
 * getBounds use the base pointer, while the methods here use the text pointer. Dispose first
 * releases the text handle and then calls base.Dispose. Every native call is followed by the same
 * pending-exception check as in the base class.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
  public  class IDisplayElementTextProxy : IDisplayElementProxy
  {
    /// <summary>
    /// This is separate from the base's private field of the same name and holds the pointer before
    /// upcasting.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The pointer is upcast before the base constructor stores it, so base methods receive the
    /// address they expect.
    /// </summary>
    internal IDisplayElementTextProxy(System.IntPtr cPtr, bool cMemoryOwn) : base (global::TotalStationBridge.NativeCallbacks.IDisplayElementTextProxyUpcast(cPtr),cMemoryOwn)
    {
     this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this,cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef GetTextHandleRef(IDisplayElementTextProxy obj)
    {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~IDisplayElementTextProxy()
    {
      this.Dispose();
    }

    public override void Dispose()
    {
      lock (this)
      {
        if (this.swigCPtr.Handle != System.IntPtr.Zero)
        {
          if (this.swigCMemOwn)
          {
            // swigCMemOwn is the base's protected field, so clearing it here makes base.Dispose
            // below only zero its own handle instead of deleting the object a second time.
            this.swigCMemOwn = false;
            global::TotalStationBridge.NativeCallbacks.DeleteIDisplayElementTextProxy(this.swigCPtr);
          }
          this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        System.GC.SuppressFinalize(this);
        // Runs inside the same lock, after the text handle is already zero.
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
      bool equal = false;
      if (obj is IDisplayElementTextProxy)
      {
        // The comparison uses the text pointer, and only another text wrapper can be equal.
        equal = ((IDisplayElementTextProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
      }
      return equal;
    }

    public override int GetHashCode()
    {
      return (int)this.swigCPtr.Handle.ToInt64();
    }

    public virtual PointProxy getStartPoint()
    {
      // The returned point is owned by the new wrapper and is deleted when that wrapper is
      // disposed.
      PointProxy ret = new PointProxy(global::TotalStationBridge.NativeCallbacks.IDisplayElementTextProxyGetStartPoint(this.swigCPtr), true);
      if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending)
      {
        throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
      }
      return ret;
    }

    public virtual void setStartPoint(PointProxy point)
    {
      // The point is passed by its native handle from PointProxy.GetCPtr.
      global::TotalStationBridge.NativeCallbacks.IDisplayElementTextProxySetStartPoint(this.swigCPtr, PointProxy.GetCPtr(point));
      if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending)
      {
        throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
      }
    }

    public virtual string getText()
    {
      string ret = global::TotalStationBridge.NativeCallbacks.IDisplayElementTextProxyGetText(this.swigCPtr);
      if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending)
      {
        throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
      }
      return ret;
    }

    public virtual void setText(string text)
    {
      // The managed string is handed to the native setter, and any native failure surfaces through
      // the pending-exception check below.
      global::TotalStationBridge.NativeCallbacks.IDisplayElementTextProxySetText(this.swigCPtr, text);
      if (global::TotalStationBridge.NativeCallbacks.PendingException.IsExceptionPending)
      {
        throw global::TotalStationBridge.NativeCallbacks.PendingException.TakePendingException();
      }
    }
  }
}
