/*
 * Wraps a native prism target that carries a selectable numeric identity, on top of the advanced
 * target's working-mode calls. getTargetId, setTargetId, listSupportedTargetIds and
 * isTargetIdSupported each forward to NativeCallbacks with this level's handle and then rethrow
 * any exception the native side left pending, so a failed call never returns a value silently.
 */
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPrismIdTargetProxy : IPrismAdvancedTargetProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast helper, while this class keeps
  /// the original pointer for its id calls.
  /// </summary>
  internal IPrismIdTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IPrismIdTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetIdTargetHandleRef(IPrismIdTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismIdTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
            NativeCallbacks.delete_IPrismIdTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrismIdTargetProxy)
      equal = (((IPrismIdTargetProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Casting the 64-bit address keeps its low 32 bits in the default unchecked context, so
    // 0x100000010 hashes to 16; equal handles still give equal hashes, which matches Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }


  public virtual int getTargetId() {
	int ret = NativeCallbacks.IPrismIdTargetProxy_getTargetId(swigCPtr);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
	return ret;
}

  public virtual void setTargetId(int targetId) {
	NativeCallbacks.IPrismIdTargetProxy_setTargetId(swigCPtr, targetId);
	if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
}

  public virtual IntVectorTS listSupportedTargetIds() {
    // The true flag gives the returned IntVectorTS ownership of the native list.
    IntVectorTS ret = new IntVectorTS(NativeCallbacks.IPrismIdTargetProxy_listSupportedTargetIds(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTargetIdSupported(int targetId) {
    bool ret = NativeCallbacks.IPrismIdTargetProxy_isTargetIdSupported(swigCPtr, targetId);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
