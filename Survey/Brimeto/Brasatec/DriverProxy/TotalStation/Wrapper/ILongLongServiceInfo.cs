namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  using System;
  using System.Runtime.InteropServices;
  using TotalStationBridge;

  /// <summary>
  ///  Interface for accessing services with a long long argument.
  /// </summary>
  public class ILongLongServiceInfo : IServiceInfoProxy {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the upcast pointer for the base type, while this class keeps the original
    /// pointer for its own calls.
    /// </summary>
    internal ILongLongServiceInfo(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ILongLongServiceInfo_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetNativeHandle(ILongLongServiceInfo obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ILongLongServiceInfo() {
      Dispose();
    }

    /// <summary>
    ///  Frees all instance-resources.
    /// </summary>
    public override void Dispose() {
      // Releases this type's native pointer first, then lets the base release its own upcast
      // handle.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // swigCMemOwn is the base field; clearing it here means base.Dispose skips its own
          // native delete, so the native object is deleted only once.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeCallbacks.delete_ILongLongServiceInfo(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    ///  Compares two different ilonglongserviceinfos for equality. Equality means reference equality.
    /// </summary>
    /// <returns>
    ///  True if both ILongLongServiceInfos have the same underlying native proxy, otherwise false.
    /// </returns>
    /// <param name="obj">
    ///  the to be compared object.
    /// </param>
    public override bool Equals(object obj) {
      ILongLongServiceInfo p = obj as ILongLongServiceInfo;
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
    ///  The hash code generated for this ilonglongserviceinfo.
    /// </returns>
    public override int GetHashCode() {
      // The 64-bit pointer is truncated to an int, so hash collisions are possible; Equals still
      // compares the full pointer.
      return (int)swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    ///  Get the service value.
    /// </summary>
    /// <returns>
    ///  The service value.
    /// </returns>
    public virtual long getValue() {
      // The native value arrives as a 64-bit long, unlike ILongServiceInfo, which returns a 32-bit
      // int.
      long ret = NativeCallbacks.ILongLongServiceInfo_getValue(swigCPtr);
      if (NativeCallbacks.PendingException.IsExceptionPending) 
        throw NativeCallbacks.PendingException.TakePendingException();
      return ret;
    }
  }
}
