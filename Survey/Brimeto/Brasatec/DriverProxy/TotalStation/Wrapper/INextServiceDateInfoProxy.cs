/*
 * Wraps a native next-service-date info object as a subclass of ILongLongServiceInfo. It keeps its
 * own pointer while the base receives an upcast one, and Dispose deletes through this type's
 * native delete before letting the base dispose.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class INextServiceDateInfoProxy : ILongLongServiceInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by INextServiceDateInfoProxyUpcast, while this class keeps
  /// the original because the two addresses can differ.
  /// </summary>
  internal INextServiceDateInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.INextServiceDateInfoProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(INextServiceDateInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INextServiceDateInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The inherited flag is cleared here, so it is already false when base.Dispose runs
        // afterwards.
        swigCMemOwn = false;
        NativeCallbacks.delete_INextServiceDateInfoProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
		return false;

    INextServiceDateInfoProxy info = obj as INextServiceDateInfoProxy;

	if (info == null)
    	return false;

    else {
		return ((IntPtr)((INextServiceDateInfoProxy)obj).swigCPtr.Handle).ToInt64()
		== ((IntPtr)this.swigCPtr.Handle).ToInt64();
    }
  }

  public override int GetHashCode() {
    return (int)((IntPtr)swigCPtr.Handle).ToInt64();
  }

}

}
