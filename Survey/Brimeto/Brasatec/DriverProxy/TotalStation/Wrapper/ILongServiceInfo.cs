namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  using System;
  using System.Runtime.InteropServices;
  using TotalStationBridge;

  /// <summary>
  ///  Interface for accessing services with a long argument.
  /// </summary>
  public class ILongServiceInfo : IServiceInfoProxy {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base, and the original pointer is kept for the calls this
    /// type makes itself.
    /// </summary>
    internal ILongServiceInfo(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ILongServiceInfo_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetNativeHandle(ILongServiceInfo obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ILongServiceInfo() {
      Dispose();
    }

    /// <summary>
    ///  Frees all instance-resources.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // Clearing the shared ownership flag here means base.Dispose will not delete the native
          // object a second time.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeCallbacks.delete_ILongServiceInfo(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    ///  Compares two different ilongserviceinfos for equality. Equality means reference equality.
    /// </summary>
    /// <returns>
    ///  True if both ILongServiceInfos have the same underlying native proxy, otherwise false.
    /// </returns>
    /// <param name="obj">
    ///  the to be compared object.
    /// </param>
    public override bool Equals(object obj) {
      ILongServiceInfo p = obj as ILongServiceInfo;
      if (p == null) {
        return false;
      }
      bool equalsPtrRef;
      equalsPtrRef = swigCPtr.Handle == p.swigCPtr.Handle;
      return equalsPtrRef;
    }

    /// <summary>
    ///  Returns the native proxy pointer as hash code.
    /// </summary>
    /// <returns>
    ///  The hash code generated for this ilongserviceinfo.
    /// </returns>
    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    ///  Get the service value.
    /// </summary>
    /// <returns>
    ///  The service value.
    /// </returns>
    public virtual int getValue() {
      // The value is returned as a 32-bit int.
      int ret = NativeCallbacks.ILongServiceInfo_getValue(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) 
        throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }
  }
}
